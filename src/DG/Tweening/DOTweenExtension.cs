/*
 * DOTween helpers: a coroutine that waits for a tween to finish and ends at once on a null tween,
 * and a fade that finds a CanvasGroup under a named child and starts a fade on it.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;


namespace DG.Tweening
{
    public static class DOTweenExtension
    {
        public static IEnumerator ExWaitForCompletion(this Tween t)
        {
            if (t == null) yield break;
            yield return t.WaitForCompletion(); // 기본 루틴이 귀찮아서 Extensions 으로 만들었다.
        }

        public static Tweener ExCanvasGroupDOFade(this Transform target, string child, float endValue, float duration)
        {
            var group = TransformExtension.ExBindComponent<CanvasGroup>(target, child);
            // Returns null when no CanvasGroup is found, so callers must check before chaining
            // tween settings.
            return group == null ? null : group.DOFade(endValue, duration);
        }
    }
}

// Stand-in for DOTween (DG.Tweening): a tween moves its value linearly on the stand-in's clock.
using System;
using System.Collections;
using UnityEngine;

namespace DG.Tweening
{
    public class Tween
    {
        internal Coroutine routine;

        public bool IsComplete { get; internal set; }

        public CustomYieldInstruction WaitForCompletion()
        {
            return new WaitUntilComplete(this);
        }

        class WaitUntilComplete : CustomYieldInstruction
        {
            readonly Tween _tween;

            internal WaitUntilComplete(Tween tween)
            {
                _tween = tween;
            }

            public override bool keepWaiting
            {
                get { return !_tween.IsComplete; }
            }
        }
    }

    public class Tweener : Tween
    {
        internal static Tweener To(Func<float> getter, Action<float> setter, float endValue, float duration)
        {
            var tweener = new Tweener();
            tweener.routine = EngineLoop.Start(tweener.Run(getter(), setter, endValue, duration), null);
            return tweener;
        }

        IEnumerator Run(float from, Action<float> setter, float to, float duration)
        {
            var start = UnityEngine.Time.time;
            while (UnityEngine.Time.time - start < duration)
            {
                // The value moves linearly in this stub, while DOTween eases with OutQuad by
                // default.
                setter(from + (to - from) * (UnityEngine.Time.time - start) / duration);
                yield return null;
            }
            setter(to);
            IsComplete = true;
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOFade(this CanvasGroup target, float endValue, float duration)
        {
            return Tweener.To(() => target.alpha, v => target.alpha = v, endValue, duration);
        }
    }
}

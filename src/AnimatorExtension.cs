/*
 * Coroutine helpers for Animator. One plays a named state on layer 0 from its start, then yields
 * once per frame. It stops when that state's normalized time reaches loopTime or a different state
 * becomes current. It also stops early if the animator is destroyed. Another method wraps its
 * arguments in an AnimatorTriggerRoutine.
 */
using System.Collections;
using UnityEngine;


public static class AnimatorExtension
{
    public static AnimatorTriggerRoutine ExGetTriggerRoutine(this Animator animator, string triggerName, float speed = 1, float speedMultiple = 1)
    {
        return new AnimatorTriggerRoutine(animator, triggerName, speed, speedMultiple);
    }

    public static IEnumerator ExTriggerAnimationAndWait(this Animator animator, string triggerName)
    {
        yield break;
    }

    public static IEnumerator ExStateNameAnimationAndWait(this Animator animator, string stateName, float loopTime = 1)
    {
        if (animator == null)
        {
            yield break;
        }

        animator.Play(stateName, 0, 0);  // 재생

        // The state is read only after a frame passes. The state change from Play is not yet
        // reported by GetCurrentAnimatorStateInfo in the same frame.
        var wait = new WaitForEndOfFrame();
        yield return wait;

        if (animator == null)
        {
            yield break;
        }

        var info = animator.GetCurrentAnimatorStateInfo(0);
        // The hash lets the loop end when a transition moves the layer to another state.
        var currentNameHash = info.fullPathHash;

        // normalizedTime counts whole loops, so loopTime 2 waits for two passes of a looping clip.
        if (info.normalizedTime < loopTime)
        {
            do
            {
                yield return wait;

                if (animator == null)
                {
                    yield break;
                }

                info = animator.GetCurrentAnimatorStateInfo(0);

            } while (currentNameHash == info.fullPathHash && info.normalizedTime < loopTime);  // 끝날때까지 대기
        }
    }
}

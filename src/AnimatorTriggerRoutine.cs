using System.Collections;
using UnityEngine;

/// <summary>
/// Sets the trigger at the given speed when first stepped, then waits until the state it starts
/// has played once or another state takes over. A destroyed animator ends the routine.
/// </summary>
public class AnimatorTriggerRoutine : IEnumerator
{
    private readonly IEnumerator _routine;

    public AnimatorTriggerRoutine(Animator animator, string triggerName, float speed, float speedMultiple)
    {
        _routine = Play(animator, triggerName, speed * speedMultiple);
    }

    public object Current { get { return _routine.Current; } }

    public bool MoveNext()
    {
        return _routine.MoveNext();
    }

    public void Reset()
    {
    }

    private static IEnumerator Play(Animator animator, string triggerName, float speed)
    {
        if (animator == null)
        {
            yield break;
        }

        animator.speed = speed;
        animator.SetTrigger(triggerName);
        yield return new WaitForEndOfFrame();

        if (animator == null)
        {
            yield break;
        }

        var hash = animator.GetCurrentAnimatorStateInfo(0).fullPathHash;
        while (animator != null && animator.GetCurrentAnimatorStateInfo(0).fullPathHash == hash && animator.GetCurrentAnimatorStateInfo(0).normalizedTime < 1)
        {
            yield return null;
        }
    }
}

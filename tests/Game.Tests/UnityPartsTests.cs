/*
 * Checks Unity helper extensions and small runtime pieces: animator routines that wait for states,
 * a CanvasGroup fade found by child name, the UguiFx effect switcher, and a pausable CoroutineV2
 * chain. Coroutines are hosted on an empty Runner component, and EngineLoop.Run advances the
 * engine until they are done.
 */
using System.Collections;
using System.Linq;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class UnityPartsTests
{
    [Fact]
    public void AnimatorRoutinesEndWhenTheStateHasPlayed()
    {
        var animator = new GameObject("anim").AddComponent<Animator>();
        var trigger = animator.ExGetTriggerRoutine("Open", 2, 1);
        var runner = new GameObject("runner").AddComponent<Runner>();
        var start = Time.time;
        runner.StartCoroutine(Sequence(trigger, animator.ExStateNameAnimationAndWait("Close", 2)));
        Assert.True(EngineLoop.Run());
        // at speed 2 the trigger state takes half a second and two loops of the next state one second
        Assert.InRange(Time.time - start, 1.4f, 1.7f);

        var stopped = new GameObject("gone").AddComponent<Animator>();
        // The wait yields while the animator's object exists and ends once that object is
        // destroyed.
        var wait = stopped.ExStateNameAnimationAndWait("Idle");
        Assert.True(wait.MoveNext());
        Object.Destroy(stopped.gameObject);
        Assert.False(wait.MoveNext());
    }

    [Fact]
    public void CanvasGroupFadeOnChild()
    {
        var root = new GameObject("root");
        var child = new GameObject("Panel");
        child.transform.SetParent(root.transform);
        var group = child.AddComponent<CanvasGroup>();
        // The fade finds the child by name and tweens its CanvasGroup alpha to 0 over one second.
        // A name with no match returns null, and waiting on a null tween ends at once.
        var tween = root.transform.ExCanvasGroupDOFade("Panel", 0, 1);
        var runner = new GameObject("runner").AddComponent<Runner>();
        runner.StartCoroutine(tween.ExWaitForCompletion());
        Assert.True(EngineLoop.Run());
        Assert.Equal(0, group.alpha);
        Assert.Null(root.transform.ExCanvasGroupDOFade("Missing", 0, 1));
        Assert.False(((Tween)null).ExWaitForCompletion().MoveNext());
    }

    [Fact]
    public void UguiFxSwitchesEffectsOnEveryImageBelow()
    {
        var root = new GameObject("fx");
        var inner = new GameObject("inner");
        inner.transform.SetParent(root.transform);
        // The inner object is inactive, yet its RawImage still gets the effect, so the switch
        // reaches inactive images below too.
        inner.SetActive(false);
        var image = root.AddComponent<Image>();
        var raw = inner.AddComponent<RawImage>();
        var fx = root.AddComponent<UguiFx>();

        fx.Fx = UguiFxName.Gray;
        EngineLoop.Run();
        Assert.Equal("UguiGray", image.material.name);
        Assert.Equal("UguiGray", raw.material.name);

        // Poison also adds one Animator with a same-named controller. None clears the materials
        // and removes it; Unity's bool conversion treats the destroyed animator as false.
        fx.Fx = UguiFxName.Poison;
        EngineLoop.Run();
        Assert.Equal("UguiPoison", raw.material.name);
        Assert.Equal("UguiPoison", raw.GetComponents<Animator>().Single().runtimeAnimatorController.name);

        fx.Fx = UguiFxName.None;
        EngineLoop.Run();
        Assert.Null(image.material);
        Assert.Null(raw.material);
        Assert.DoesNotContain(raw.GetComponents<Animator>(), a => a);
    }

    [Fact]
    public void PausedCoroutineChainKeepsItsStep()
    {
        var ticks = 0;
        // Each step increments ticks, so four steps give 4. While paused, MoveNext still returns
        // true with a null Current and ticks stays 4; once unpaused, the chain runs all eleven
        // steps.
        var chain = CoroutineV2.Single(Enumerable.Range(0, 11).Select(i => ++ticks).GetEnumerator());
        for (int i = 0; i < 4; i++) chain.MoveNext();
        chain.pause = true;
        Assert.True(chain.MoveNext() && chain.Current == null && ticks == 4);
        chain.pause = false;
        while (chain.MoveNext()) { }
        Assert.Equal(11, ticks);
    }

    /// <summary>
    /// Yields the two routines in turn; Unity runs a yielded IEnumerator as a nested coroutine
    /// before resuming.
    /// </summary>
    static IEnumerator Sequence(IEnumerator first, IEnumerator second)
    {
        yield return first;
        yield return second;
    }

    /// <summary>
    /// Empty MonoBehaviour that exists only to host coroutines.
    /// </summary>
    class Runner : MonoBehaviour
    {
    }
}

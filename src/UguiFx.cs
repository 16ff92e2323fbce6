/*
 * Swaps a visual effect on every Image and RawImage under this object, inactive ones included,
 * when Fx changes. The old effect's script, matching animators and material are stripped, one
 * frame passes, then the new effect's parts from UguiFxSettings are attached.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using System;
using System.Collections.Generic;
using CalteTor.RenroNex.Attributes;

public class UguiFx : MonoBehaviour
{
    #region Private variables

    [SerializeField, SetProperty("Fx")] private UguiFxName _fx;

    #endregion

    #region Public variables

    public UguiFxName Fx
    {
        get { return _fx; }
        // Equal values return early; the old value is captured before _fx is overwritten because
        // ChangeFx needs both.
        set
        {
            if (_fx == value)
                return;

            var oldEffect = _fx;
            CoroutineV2.Single(ChangeFx(value, oldEffect)).Start(this);

            _fx = value;
        }
    }

    #endregion

    /// <summary>
    /// Entries are matched by comparing their name with the enum's ToString text; no match gives
    /// null, which removes and adds nothing.
    /// </summary>
    private IEnumerator ChangeFx(UguiFxName newFx, UguiFxName oldFx)
    {
        var oldFxObj = UguiFxSettings.Instance.FxList.FirstOrDefault(f => f.name == oldFx.ToString());
        var images = GetComponentsInChildren<Image>(true);
        foreach (var image in images)
        {
            RemoveFx(image, oldFxObj);
        }

        var rawImages = GetComponentsInChildren<RawImage>(true);
        foreach (var image in rawImages)
        {
            RemoveFx(image, oldFxObj);
        }

        // In play mode Destroy takes effect only at the end of the frame, so waiting lets old
        // components disappear before new ones are added.
        yield return null;

        var newFxObj = UguiFxSettings.Instance.FxList.FirstOrDefault(f => f.name == newFx.ToString());
        // Graphics found before the wait are reused, so children added meanwhile are skipped.
        foreach (var image in images)
        {
            AddFx(image, newFxObj);
        }

        foreach (var image in rawImages)
        {
            AddFx(image, newFxObj);
        }
    }

    private void RemoveFx(Graphic image, UguiFxSettings.FxObject fxObj)
    {
        if (fxObj != null)
        {
            if (!string.IsNullOrEmpty(fxObj.script))
            {
                var effect = image.GetComponent(fxObj.script);
                if (effect != null)
                {
                    // Destroy is not allowed in edit mode, hence DestroyImmediate there.
                    if (Application.isPlaying)
                    {
                        Destroy(effect);
                    }
                    else
                    {
                        DestroyImmediate(effect);
                    }
                }
            }
            var animators = image.GetComponents<Animator>();
            foreach (var animator in animators)
            {
                // Only animators whose controller name matches the effect's controller are
                // removed.
                if(animator.runtimeAnimatorController != null && fxObj.animator != null &&  animator.runtimeAnimatorController.name == fxObj.animator.name)
                {
                    if (Application.isPlaying)
                    {
                        Destroy(animator);
                    }
                    else
                    {
                        DestroyImmediate(animator);
                    }
                }
            }
        }
        // Runs even when fxObj is null, so every change clears a custom material.
        image.material = null;
    }

    private void AddFx(Graphic image, UguiFxSettings.FxObject fxObj)
    {
        if (fxObj != null)
        {
            // A name that Type.GetType can't resolve is silently skipped.
            if (!string.IsNullOrEmpty(fxObj.script) && Type.GetType(fxObj.script) != null)
            {
                image.gameObject.AddComponent(Type.GetType(fxObj.script));
            }

            // Without a material the graphic keeps the null set by RemoveFx.
            if(fxObj.material != null)
            {
                image.material = fxObj.material;
            }

            if(fxObj.animator != null)
            {
                var anim = image.gameObject.AddComponent<Animator>();
                anim.runtimeAnimatorController = fxObj.animator;
            }
        }
    }

    void OnDestroy()
    {
        this.StopCoroutinesBy(true);
    }
}

/*
 * Applies an image from a prefab to a UI graphic, like the LFP variant, but returns nothing.
 */
using UnityEngine.UI;

namespace CalteTor.DatasManagerV2.Core
{

    public interface IImageBody_LPF
    {
        // 不可能會ture要直接call set img
        void SetImageFromPrefab(MaskableGraphic ui);
    }
}

/*
 * Applies an image from a prefab to a UI graphic and returns a bool result.
 */
using UnityEngine.UI;

namespace CalteTor.DatasManagerV2.Core
{
    public interface IImageBody_LFP
    {
        bool SetImageFromPrefab(MaskableGraphic ui);
    }
}

/*
 * The two sources an internal asset collection reports through From: asset bundles or Resources.
 */
namespace CalteTor.DatasManagerV2.Internal
{
    public enum AssetsFrom
    {
        AssetBundle,
        Resources
    }
}

/*
 * Declares one parameterless SetImage call for objects that apply an image.
 */
namespace CalteTor.DatasManagerV2.Core
{
    public interface IImageBody
    {
        void SetImage();
    }
}

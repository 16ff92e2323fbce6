using UnityEngine;
using UnityEngine.UI;

public static class RawImageExtension
{
    /// <summary>
    /// Shows the texture of a bundle file such as "images/a.jpg"; here it is read from the project's
    /// Resources without its extension, and the version is not checked.
    /// </summary>
    public static void ExSetTextureFromBundle(this RawImage image, string file, int version)
    {
        if (image == null)
            return;
        image.texture = Resources.Load<Texture>(System.IO.Path.ChangeExtension(file, null));
    }
}

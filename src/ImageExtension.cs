/*
 * Sets a UI Image's sprite, optionally resizing the Image to the sprite's native size. A null
 * sprite hides the Image instead, and a null Image is ignored.
 */
using UnityEngine;
using UnityEngine.UI;


public static class ImageExtension
{
    public static void ExSetSprite(this Image image, Sprite sprite, bool isNativeSize = true)
    {
        if(image == null)
        {
            return;
        }

        // 공란일때 Disable 하도록 한다.
        if (sprite != null)
        {
            image.sprite = sprite;

            if (isNativeSize)
            {
                image.SetNativeSize();
            }
            image.enabled = true;
        }
        else
        {
            // The previous sprite stays assigned but is not drawn.
            image.enabled = false;
        }
    }
}

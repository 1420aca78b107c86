/*
 * Image helpers for photos: turn a texture into a centre-pivoted sprite, optionally cropped to the
 * largest centred square, and shrink large textures so their shorter side equals a limit,
 * resampling pixel by pixel with bilinear filtering.
 */
using UnityEngine;

namespace Mystic.Control
{
    public class PhotoTexture
    {
        public static Sprite CreateSpriteFromTexture2D(Texture2D texture, bool cropSquare = false)
        {
            // safety checks
            if (texture == null)
            {
                return null;
            }

            // if we cropSquare, get the square dimension values
            float[] dimensions = new float[] { 0f, 0f, texture.width, texture.height };
            // Example: 1920x1080 gives x 420, y 0 and a 1080x1080 rect; a square texture keeps the
            // full rect because neither branch in CalculateSquareDimensions runs.
            if (cropSquare)
            {
                dimensions = CalculateSquareDimensions(texture.width, texture.height);
            }

            return Sprite.Create(texture, new Rect(dimensions[0], dimensions[1], dimensions[2], dimensions[3]), new Vector2(0.5f, 0.5f));
        }

        public static float[] CalculateSquareDimensions(float width, float height)
        {
            float x = 0f, y = 0f, squareWidth = width, squareHeight = height;

            // fill in data
            if (width > height)
            {
                // horizontal rectangle
                x = (width - height) / 2f;
                squareWidth = squareHeight = height;
            }
            else if (height > width)
            {
                // vertical rectangle
                y = (height - width) / 2f;
                squareWidth = squareHeight = width;
            }

            return new float[] { x, y, squareWidth, squareHeight };
        }

        public static void ScaleTextureProportionally(ref Texture2D texture, int max)
        {
            float shorterSide;
            int newWidth, newHeight;

            // Scaling happens only when both sides exceed 1.5 times max; with max 256 a 1024x768
            // texture is scaled but 1024x300 is left as is.
            if(texture.width <= max*1.5f || texture.height <= max*1.5f)
            {
                return;
            }

            // The shorter side becomes max and the other keeps the aspect ratio, truncated:
            // 1024x768 with max 256 gives 341x256. max / shorterSide is float division because
            // shorterSide is a float.
            if (texture.width > texture.height)
            {
                shorterSide = texture.height;
                newWidth = (int)(texture.width * (max / shorterSide));
                newHeight = max;
            }
            else
            {
                shorterSide = texture.width;
                newHeight = (int)(texture.height * (max / shorterSide));
                newWidth = max;
            }

            // The caller's reference now points at a new texture; the original object is not
            // modified.
            texture = ScaleTexture(texture, newWidth, newHeight);
        }

        public static Texture2D ScaleTexture(Texture2D source, int targetWidth, int targetHeight)
        {
            Texture2D result = new Texture2D(targetWidth, targetHeight, source.format, false);
            for (int i = 0; i < result.height; ++i)
            {
                for (int j = 0; j < result.width; ++j)
                {
                    // Coordinates are normalized to 0..1 so GetPixelBilinear blends neighbouring
                    // source pixels; the source texture must be readable for this to work.
                    Color newColor = source.GetPixelBilinear((float)j / result.width, (float)i / result.height);
                    result.SetPixel(j, i, newColor);
                }
            }
            result.Apply();
            return result;
        }
    }
}

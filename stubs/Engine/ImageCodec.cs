// Stand-in for the image decoding and encoding behind Unity's Texture2D.LoadImage and EncodeToPNG,
// handed on to the StbImageSharp (PNG, JPEG … decoding) and StbImageWriteSharp (PNG encoding)
// packages. Unity's rows run bottom-up, an image file's top-down.
using System;
using System.IO;
using StbImageSharp;
using StbImageWriteSharp;

namespace UnityEngine
{
    internal static class ImageCodec
    {
        internal static bool Decode(byte[] data, Texture2D texture)
        {
            ImageResult image;
            try
            {
                image = ImageResult.FromMemory(data, StbImageSharp.ColorComponents.RedGreenBlueAlpha);
            }
            catch (Exception)
            {
                return false;
            }
            texture.Resize(image.Width, image.Height);
            var pixels = texture.Pixels;
            for (int y = 0; y < image.Height; y++)
            {
                for (int x = 0; x < image.Width; x++)
                {
                    int i = ((image.Height - 1 - y) * image.Width + x) * 4;
                    pixels[y * image.Width + x] = new Color32(image.Data[i], image.Data[i + 1], image.Data[i + 2], image.Data[i + 3]);
                }
            }
            return true;
        }

        internal static byte[] EncodePng(Texture2D texture)
        {
            int w = texture.width, h = texture.height;
            var data = new byte[w * h * 4];
            var pixels = texture.Pixels;
            for (int y = 0; y < h; y++)
            {
                for (int x = 0; x < w; x++)
                {
                    Color32 c = pixels[y * w + x];
                    int i = ((h - 1 - y) * w + x) * 4;
                    data[i] = c.r;
                    data[i + 1] = c.g;
                    data[i + 2] = c.b;
                    data[i + 3] = c.a;
                }
            }
            using (var stream = new MemoryStream())
            {
                // Always writes a four-channel RGBA PNG, whatever the texture; Unity's EncodeToPNG
                // writes an RGB24 texture without an alpha channel.
                new ImageWriter().WritePng(data, w, h, StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha, stream);
                return stream.ToArray();
            }
        }
    }
}

// Stand-in for Unity's asset types: Sprite, Texture, Texture2D, TextureFormat, AudioClip,
// TextAsset and RuntimeAnimatorController. Art and sound are blank placeholders
// named after their path; a Texture2D keeps its pixels, a TextAsset its file's text.
using System.Text;

namespace UnityEngine
{
    public enum TextureFormat
    {
        RGBA32 = 4,
        ARGB32 = 5,
    }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public sealed class Texture2D : Texture
    {
        Color[] pixels;
        int w;
        int h;

        public Texture2D() : this(1, 1)
        {
        }

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true)
        {
        }

        /// <summary>
        /// The mipChain argument is ignored here, while Unity would add mipmap levels.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat format, bool mipChain)
        {
            this.format = format;
            Resize(width, height);
        }

        public TextureFormat format { get; private set; }

        public override int width
        {
            get { return w; }
            set { Resize(value, h); }
        }

        public override int height
        {
            get { return h; }
            set { Resize(w, value); }
        }

        internal void Resize(int width, int height)
        {
            w = width;
            h = height;
            pixels = new Color[w * h];
        }

        public Color GetPixel(int x, int y)
        {
            // Out-of-range coordinates always clamp here, unlike Unity, which clamps or repeats
            // them by the texture's wrap mode.
            x = Mathf.Clamp(x, 0, w - 1);
            y = Mathf.Clamp(y, 0, h - 1);
            return pixels[y * w + x];
        }

        public void SetPixel(int x, int y, Color color)
        {
            if (x >= 0 && y >= 0 && x < w && y < h)
            {
                pixels[y * w + x] = color;
            }
        }

        /// <summary>The colour at normalised coordinates, blended from the four nearest pixels.</summary>
        public Color GetPixelBilinear(float u, float v)
        {
            float x = u * w - 0.5f, y = v * h - 0.5f;
            int x0 = Mathf.FloorToInt(x), y0 = Mathf.FloorToInt(y);
            float fx = x - x0, fy = y - y0;
            var bottom = Color.Lerp(GetPixel(x0, y0), GetPixel(x0 + 1, y0), fx);
            var top = Color.Lerp(GetPixel(x0, y0 + 1), GetPixel(x0 + 1, y0 + 1), fx);
            return Color.Lerp(bottom, top, fy);
        }

        /// <summary>
        /// The body is empty here, while Unity uploads the changed pixels to the GPU.
        /// </summary>
        public void Apply()
        {
        }

        /// <summary>Decodes a PNG or JPEG file into this texture, taking the image's size.</summary>
        public bool LoadImage(byte[] data)
        {
            return ImageCodec.Decode(data, this);
        }

        public byte[] EncodeToPNG()
        {
            return ImageCodec.EncodePng(this);
        }

        internal Color[] Pixels
        {
            get { return pixels; }
        }
    }

    public sealed class Sprite : Object
    {
        public Texture2D texture { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            // The rect and pivot are ignored here, while Unity uses them for the sprite's area and
            // centre point.
            return new Sprite { texture = texture };
        }
    }

    public sealed class AudioClip : Object
    {
        /// <summary>A blank placeholder lasts no time.</summary>
        public float length
        {
            get { return 0f; }
        }
    }

    public class TextAsset : Object
    {
        readonly byte[] data;

        internal TextAsset(byte[] data)
        {
            this.data = data;
        }

        public string text
        {
            get
            {
                bool bom = data.Length >= 3 && data[0] == 0xEF && data[1] == 0xBB && data[2] == 0xBF;
                return bom ? Encoding.UTF8.GetString(data, 3, data.Length - 3) : Encoding.UTF8.GetString(data);
            }
        }
    }

    public class RuntimeAnimatorController : Object
    {
    }
}

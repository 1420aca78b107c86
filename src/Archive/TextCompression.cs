/*
 * Round-trips text through Deflate compression and Base64 so compressed data can be stored as a
 * string. Decompress reverses Compress, and both use UTF-8.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace Mystic.Archive
{
    public class TextCompression
    {
        public static string Compress(string data)
        {
            using (MemoryStream outFileMemStream = new MemoryStream())
            {
                using (DeflateStream compress = new DeflateStream(outFileMemStream, CompressionMode.Compress))
                {
                    // The writer and the deflate stream must be disposed before ToArray, because
                    // closing them flushes the final compressed block. MemoryStream.ToArray still
                    // works after the stream is closed.
                    using (StreamWriter writer = new StreamWriter(compress, Encoding.UTF8))
                    {
                        writer.Write(data);
                    }
                }
                return Convert.ToBase64String(outFileMemStream.ToArray());
            }
        }

        public static string Decompress(string data)
        {
            // Throws FormatException for text that isn't valid Base64.
            var decodedArray = Convert.FromBase64String(data);
            using (MemoryStream inFileMemStream = new MemoryStream(decodedArray))
            {
                using (DeflateStream decompress = new DeflateStream(inFileMemStream, CompressionMode.Decompress))
                {
                    using (StreamReader reader = new StreamReader(decompress, Encoding.UTF8))
                    {
                        return reader.ReadToEnd();
                    }
                }
            }
        }
    }
}

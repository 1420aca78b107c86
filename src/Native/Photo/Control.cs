/*
 * Reads and writes images as files. A picked image is loaded, scaled proportionally to the photo
 * size limit and stored as PNG, and stored images are read back as textures. Reading a missing
 * file gives null rather than an error.
 */
using UnityEngine;
using System.IO;
using Mystic.Config;
using Mystic.Control;

namespace Mystic.Native.Photo
{
	public class Control : MonoBehaviour
	{
		public static Texture2D ReadPersistedImage(string path)
		{
			Texture2D texture = null;
			if (File.Exists(path))
			{
				texture = ReadTextureFromDisk(path);
			}
			return texture;
		}

		public static Texture2D SaveNewImage(string imagePath, string relativeSavePath)
		{
			Texture2D texture = null;

			if (File.Exists(imagePath))
			{
				texture = ReadTextureFromDisk(imagePath);

				PersistImageToDisk(texture, relativeSavePath);
			}

			return texture;
		}

		public static string SaveToDisk(Texture2D texture, string path)
		{
			// Creates the parent folder first; File.Create overwrites any existing file at the
			// path.
			byte[] bytes = texture.EncodeToPNG();
			FileInfo file = new FileInfo(path);
			file.Directory.Create();
			using (FileStream fs = File.Create(path))
			{
				fs.Write(bytes, 0, bytes.Length);
			}

			return path;
		}

		public static void DeleteFromDisk(string path)
		{
			if (File.Exists(path))
			{
				File.Delete(path);
			}
		}

		private static void PersistImageToDisk(Texture2D texture, string relativeSavePath)
		{
			PhotoTexture.ScaleTextureProportionally(ref texture, Constants.STORAGE.PERSISTENT.PHOTO.MAX_SIZE);
			SaveToDisk(texture, relativeSavePath);
		}

		private static Texture2D ReadTextureFromDisk(string path)
		{
			byte[] bytes = File.ReadAllBytes(path);
			// The 4 by 4 size is a placeholder, because LoadImage resizes the texture to the
			// decoded image.
			Texture2D texture = new Texture2D(4, 4, TextureFormat.ARGB32, false);
			texture.LoadImage(bytes);
			return texture;
		}
	}
}

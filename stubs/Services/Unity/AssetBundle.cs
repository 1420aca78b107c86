// Stand-in for Unity's AssetBundle: a bundle is a folder of assets, as the S3/CloudFront
// replacement serves it. Text assets are the files' real text; art and sound are blank
// placeholders named after their files. Also Caching, whose cache this stand-in never fills.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public sealed class AssetBundle : Object
	{
		static readonly string[] IMAGE = { ".png", ".jpg", ".jpeg", ".psd", ".tga" };
		static readonly string[] SOUND = { ".wav", ".ogg", ".mp3" };

		/// <summary>The asset files by their path inside the bundle folder.</summary>
		readonly List<string> files = new List<string>();
		readonly string folder;

		internal AssetBundle(string folder)
		{
			this.folder = folder;
			name = Path.GetFileName(folder);
			files.AddRange(Directory.GetFiles(folder, "*", SearchOption.AllDirectories).Select(file => Path.GetRelativePath(folder, file)));
		}

		/// <summary>The asset by its path or its file name (with or without extension) as T, or null.</summary>
		public T LoadAsset<T>(string name) where T : Object
		{
			string path = files.FirstOrDefault(file =>
				string.Equals(file.Replace(Path.DirectorySeparatorChar, '/'), name, StringComparison.OrdinalIgnoreCase)
				|| string.Equals(Path.GetFileName(file), name, StringComparison.OrdinalIgnoreCase)
				|| string.Equals(Path.GetFileNameWithoutExtension(file), name, StringComparison.OrdinalIgnoreCase));
			return path == null ? null : Make(path, typeof(T)) as T;
		}

		public void Unload(bool unloadAllLoadedObjects)
		{
			files.Clear();
		}

		Object Make(string path, Type type)
		{
			string extension = Path.GetExtension(path).ToLowerInvariant();
			bool image = IMAGE.Contains(extension), sound = SOUND.Contains(extension);
			Object asset;
			if (type == typeof(TextAsset) && !image && !sound)
				asset = new TextAsset(File.ReadAllBytes(Path.Combine(folder, path)));
			else if (type == typeof(Texture2D) && image)
				asset = new Texture2D(2, 2);
			else if (type == typeof(Sprite) && image)
				asset = Sprite.Create(new Texture2D(2, 2), new Rect(0, 0, 2, 2), new Vector2(0.5f, 0.5f));
			else if (type == typeof(AudioClip) && sound)
				asset = new AudioClip();
			else
				return null;
			asset.name = Path.GetFileNameWithoutExtension(path);
			return asset;
		}
	}

	public static class Caching
	{
		/// <summary>Nothing is ever cached here (see WWW.LoadFromCacheOrDownload), so the cache is clean.</summary>
		public static bool CleanCache()
		{
			return true;
		}
	}
}

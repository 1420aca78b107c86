/*
 * Gives the rest of the program one entry point for native photo tasks, passing album work to the
 * Android PhotoPicker.
 */
using UnityEngine;
using Mystic.Config;
using System.IO;
using Mystic.Native.Android;
using Mystic.Native.Photo;

namespace Mystic.Native
{
	public class Manager
	{
		public static void ChooseFromAlbum(string gameObjectName, string methodName)
		{
			PhotoPicker.ChooseFromAlbum(gameObjectName, methodName);
		}

		public static void SaveImageToAlbum(Sprite sprite)
		{
			// Writes the texture as PNG to a temp file under the persistent path, and passes that
			// path on only if a file exists there.
			string path = GetPersistentPath() + "/" + Constants.STORAGE.PERSISTENT.TEMP.FILE;
			Photo.Control.SaveToDisk(sprite.texture, path);
			if (File.Exists(path))
			{
				PhotoPicker.SaveToAlbum(path);
			}
		}

		public static string GetPersistentPath()
		{
			return Application.persistentDataPath;
		}

		public static void MarkAllAsNoBackup()
		{
		}

		/// <summary>
		/// Walks the tree depth first and skips any path containing "Caches", which also stops
		/// descent below it.
		/// </summary>
		public static void MarkDirectoryAsNoBackup(string directory)
		{
			if (!Directory.Exists(directory))
			{
				return;
			}

			if(directory.Contains("Caches"))
			{
				return;
			}

			string[] files = Directory.GetFiles(directory);

			foreach (string file in files)
			{
				MarkFileAsNoBackup(file);
			}

			string[] directories = Directory.GetDirectories(directory);

			foreach (string dir in directories)
			{
				MarkDirectoryAsNoBackup(dir);
			}
		}

		public static void MarkFileAsNoBackup(string file)
		{
		}
	}
}

/*
 * Wraps a Java class whose static methods open the album picker and save an image file to the
 * album; the class handle is created once.
 */
using UnityEngine;

namespace Mystic.Native.Android
{
	public class PhotoPicker
	{
		private static AndroidJavaClass plugin;

		static PhotoPicker()
		{
			plugin = new AndroidJavaClass("bellato.photopicker.MainActivity");
		}

		public static void ChooseFromAlbum(string gameObjectName, string methodName)
		{
			plugin.CallStatic("browseImage", gameObjectName, methodName);
		}

		public static void SaveToAlbum(string filePath)
		{
			plugin.CallStatic("saveImage", filePath);
		}
	}
}

// Stand-in for the Android Java bridge (UnityEngine.AndroidJavaClass) and the phone part behind the
// game's one Java class, its photo plug-in (Mystic.Native.Android.PhotoPicker names it). Its album
// picker hands back the image file that the MYSTIC_PICKED_PHOTO environment variable names (none:
// the player cancelled) by a message to the named object, as the plug-in does; a saved image is
// copied to services/album/ in the data folder. Also TouchScreenKeyboard: this machine has no
// on-screen keyboard.
using System;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public class AndroidJavaClass
	{
		public AndroidJavaClass(string className)
		{
		}

		public void CallStatic(string methodName, params object[] args)
		{
			if (methodName == "browseImage")
			{
				string picked = Environment.GetEnvironmentVariable("MYSTIC_PICKED_PHOTO");
				GameObject receiver = GameObject.Find((string)args[0]);
				if (string.IsNullOrEmpty(picked) || receiver == null)
					return;
				foreach (MonoBehaviour behaviour in receiver.GetComponents<MonoBehaviour>())
				{
					MethodInfo method = behaviour.GetType().GetMethod((string)args[1], BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(string) }, null);
					if (method != null)
						method.Invoke(behaviour, new object[] { picked });
				}
			}
			else if (methodName == "saveImage")
			{
				string album = ServiceStandIns.DataFolder.Get("album");
				Directory.CreateDirectory(album);
				File.Copy((string)args[0], Path.Combine(album, DateTime.UtcNow.ToString("yyyyMMddHHmmssfff") + Path.GetExtension((string)args[0])));
			}
			else
			{
				throw new Exception("java.lang.NoSuchMethodError: " + methodName);
			}
		}
	}

	public static class TouchScreenKeyboard
	{
		public static bool visible
		{
			get { return false; }
		}
	}
}

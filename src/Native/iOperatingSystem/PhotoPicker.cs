/*
 * Calls native iOS functions linked into the app to open the photo album or save a file to it,
 * passing the game object and method names through to the native side.
 */
using System.Runtime.InteropServices;
using UnityEngine;

namespace Mystic.Native.iOperatingSystem {
public class PhotoPicker {

    [DllImport("__Internal")]
    private static extern void _AccessAlbum(string gameObjectName, string methodName);

    [DllImport("__Internal")]
    private static extern void _SaveToAlbum(string filePath);



    public static void ChooseFromAlbum(string gameObjectName, string methodName) {
            // The call is skipped when running in the macOS editor.
            if(Application.platform != RuntimePlatform.OSXEditor)
                _AccessAlbum(gameObjectName, methodName);
        }

    public static void SaveToAlbum(string filePath) {
            if(Application.platform != RuntimePlatform.OSXEditor)
                _SaveToAlbum(filePath);
        }

}
}

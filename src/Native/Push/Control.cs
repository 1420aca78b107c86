/*
 * Keeps a map from text-message IDs, stored under a "text." prefix, to the OS notification IDs
 * returned when those messages were scheduled, so they can be checked for duplicates and cancelled
 * later. The map is loaded once from notification.bin in the persistent path when the class is
 * first used. It is changed only under a lock on the dictionary and written back only when Save is
 * called.
 */
using System.IO;
using System.Collections.Generic;

using Mystic.Storage;

namespace Mystic.Native.Push {
public class Control {
    private static Dictionary<string, string> _notifications = new Dictionary<string, string>();
    private static string _path;
    private static readonly string TEXT_PREFIX;



    static Control() {
            TEXT_PREFIX = "text.";
            _path       = Manager.GetPersistentPath() + Path.DirectorySeparatorChar + "notification.bin";
            // When Load returns null, the empty dictionary created at the field is kept.
            Dictionary<string, string> notifications = Storage.Control.Load<Dictionary<string, string>>(_path);

            if(notifications != null)
                _notifications = notifications;
        }


    public static void StoreTextMessageReference(string textMessageId, string osId) {
            lock(_notifications)
                _notifications[TEXT_PREFIX + textMessageId] = osId;
        }

    public static bool HasTextMessage(string textMessageId) {
            lock(_notifications)
                return _notifications.ContainsKey(TEXT_PREFIX + textMessageId);
        }

    /// <summary>
    /// Returns the stored OS ID and removes its entry, or returns null when none is stored; the
    /// removal reaches disk only after Save.
    /// </summary>
    public static string PopTextMessage(string textMessageId) {
            string osId = null;
            string key = TEXT_PREFIX + textMessageId;

            lock(_notifications) {
                if(_notifications.ContainsKey(key)) {
                    osId = _notifications[key];
                    _notifications.Remove(key);
                }
            }

            return osId;
        }

    public static void Save() {
            lock(_notifications)
                Storage.Control.Save<Dictionary<string, string>>(_notifications, _path);
        }

    /// <summary>
    /// Deletes only the file; the entries in the in-memory map are left as they are.
    /// </summary>
    public static void Remove() {
            Storage.Control.Remove(_path);
        }

}
}

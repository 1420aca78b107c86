using System.Collections.Generic;
using System.IO;

namespace Mystic.WebService
{
    /// <summary>
    /// Keeps the e-mail and session id of the last login in a file on the device, so the login
    /// screen can log in again with them instead of the password. Logging out or deleting the
    /// account removes the file.
    /// </summary>
    public class SessionArbiter
    {
        static string path;

        static SessionArbiter() {
            path = Native.Manager.GetPersistentPath() + Path.DirectorySeparatorChar + "session.bin";
        }

        public static string Email
        {
            get { return Read("email"); }
        }

        public static string SessionId
        {
            get { return Read("session_id"); }
        }

        public static void WriteData(string email, string sessionId)
        {
            Dictionary<string, string> data = new Dictionary<string, string>();
            data["email"] = email;
            data["session_id"] = sessionId;
            Storage.Control.Save(data, path);
        }

        public static void DeleteData()
        {
            Storage.Control.Remove(path);
        }

        /// <summary>
        /// True when a login has stored both an e-mail and a session id.
        /// </summary>
        public static bool HasAutoLogin()
        {
            return !string.IsNullOrEmpty(Email) && !string.IsNullOrEmpty(SessionId);
        }

        static string Read(string key)
        {
            Dictionary<string, string> data = Storage.Control.Load<Dictionary<string, string>>(path);
            if (data != null && data.ContainsKey(key))
            {
                return data[key];
            }
            return string.Empty;
        }
    }
}

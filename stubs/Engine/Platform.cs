// Stand-in for Unity's Time, Debug, Application, Screen, SystemInfo and Input, with the enums they
// use. Time runs on the stand-in's virtual clock (see Loop); Debug and Application.OpenURL report
// through Engine.Message; the data folder is named by the MYSTIC_DATA setting.
using System;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
    public static class Time
    {
        internal static double now;
        internal static double unscaledNow;
        internal static float step;

        public static float timeScale = 1f;

        public static float time { get { return (float)now; } }
        public static float deltaTime { get { return step; } }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            StandIn.Engine.Report("log: " + message);
        }

        public static void LogError(object message)
        {
            StandIn.Engine.Report("error: " + message);
        }
    }

    public enum RuntimePlatform
    {
        OSXEditor = 0,
        Android = 11,
    }

    public enum SystemLanguage
    {
        English = 10,
        Korean = 23,
    }

    public static class Application
    {
        /// <summary>The data folder: MYSTIC_DATA, else a data/ folder beside the start program.</summary>
        public static string persistentDataPath
        {
            get
            {
                // Unity fixes this folder for each platform; here it comes from MYSTIC_DATA or a
                // data folder beside the program.
                var path = Environment.GetEnvironmentVariable("MYSTIC_DATA");
                if (string.IsNullOrEmpty(path))
                {
                    path = Path.Combine(AppContext.BaseDirectory, "data");
                }
                Directory.CreateDirectory(path);
                return Path.GetFullPath(path);
            }
        }

        /// <summary>The repository's Resources/ folder: MYSTIC_RESOURCES, else found above the program.</summary>
        public static string dataPath
        {
            get
            {
                var path = Environment.GetEnvironmentVariable("MYSTIC_RESOURCES");
                if (!string.IsNullOrEmpty(path))
                {
                    return Path.GetFullPath(path);
                }
                for (var dir = new DirectoryInfo(AppContext.BaseDirectory); dir != null; dir = dir.Parent)
                {
                    var candidate = Path.Combine(dir.FullName, "Resources");
                    if (Directory.Exists(candidate))
                    {
                        return candidate;
                    }
                }
                return Path.Combine(AppContext.BaseDirectory, "Resources");
            }
        }

        public static RuntimePlatform platform
        {
            // Always Android, whatever machine runs it, unlike Unity, which reports the real
            // platform.
            get { return RuntimePlatform.Android; }
        }

        public static SystemLanguage systemLanguage
        {
            // Gives only Korean or English, any other UI language counting as English, while Unity
            // reports the system's own language.
            get { return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "ko" ? SystemLanguage.Korean : SystemLanguage.English; }
        }

        [Obsolete("Use SceneManager.GetActiveScene")]
        public static string loadedLevelName
        {
            get { return Loop.sceneName; }
        }

        public static void OpenURL(string url)
        {
            StandIn.Engine.Report("open url: " + url);
        }

        public static void Quit()
        {
            // Only sets the flag that Engine.QuitRequested reads; the process keeps running,
            // unlike Unity, which closes the player.
            Loop.quit = true;
            StandIn.Engine.Report("quit");
        }
    }

    public enum ScreenOrientation
    {
        Portrait = 1,
        LandscapeLeft = 3,
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public static class Screen
    {
        public static int width = 720;
        public static int height = 1280;
        public static bool fullScreen = true;
        public static ScreenOrientation orientation = ScreenOrientation.Portrait;
        public static int sleepTimeout = SleepTimeout.SystemSetting;

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
            fullScreen = fullscreen;
        }
    }

    public static class SystemInfo
    {
        /// <summary>A stable id for this machine and data folder, as a phone's device id.</summary>
        public static string deviceUniqueIdentifier
        {
            get
            {
                var seed = Encoding.UTF8.GetBytes(Environment.MachineName + "|" + Application.persistentDataPath);
                using (var sha = SHA1.Create())
                {
                    return BitConverter.ToString(sha.ComputeHash(seed)).Replace("-", "").ToLowerInvariant();
                }
            }
        }
    }

    public enum KeyCode
    {
        Escape = 27,
    }

    public static class Input
    {
        /// <summary>Only the phone's back key exists: Escape is down in the frame after Engine.PressBack.</summary>
        public static bool GetKeyDown(KeyCode key)
        {
            // Every key but Escape is always up.
            return key == KeyCode.Escape && Loop.backFrame == Loop.frame;
        }
    }
}

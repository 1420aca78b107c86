using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Host;
using UnityEngine;
using UnityEngine.StandIn;

namespace Mystic.Tests
{
    /// <summary>
    /// Drives the game as the start program does: the same registry, frame loop and console
    /// commands, on a fresh data folder for each start.
    /// </summary>
    static class Game
    {
        static bool registered;
        public static readonly List<string> Messages = new List<string>();

        /// <summary>Ends the running game, gives it an empty data folder and starts it on the scene.</summary>
        public static void Start(string scene)
        {
            if (!registered)
            {
                Engine.Message += Messages.Add;
                Setup.RegisterAll();
                registered = true;
            }
            Engine.Reset();
            // A new start of the app: the modes that the extra screens set start cleared.
            DayList.ListResolver.SelectRoute = null;
            Control.Extra.ExtraMode = false;
            Control.Extra.AfterEndingMode = false;
            Control.Extra.ExtraSelectScene = null;
            NewDataFolder();
            Messages.Clear();
            Engine.Start(scene);
            Engine.Wait(0.5f);
        }

        public static void NewDataFolder()
        {
            var data = Path.Combine(Path.GetTempPath(), "mystic-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(data);
            Environment.SetEnvironmentVariable("MYSTIC_DATA", data);
        }

        /// <summary>
        /// Sets the game clock to the hour of the player's game day: the skipped minutes move the
        /// time of day on, the game start day is realigned so that today is that day.
        /// </summary>
        public static void Clock(int day, int hour)
        {
            var state = Cloud.Manager.Player.CurrentSaveState;
            var now = TimeZone.Tracker.GetLocalGameTime();
            state.MinutesSkipped += ((hour * 60 - now.Hour * 60 - now.Minute) % 1440 + 1440) % 1440;
            state.RealignGameStartTimeToDay(day - 1);
            // The rooms that opened meanwhile count as opened while the player was away.
            ChatroomList.ListResolver.GetAvailableChatrooms(true, true);
        }

        /// <summary>Runs console commands as a person would type them.</summary>
        public static void Do(params string[] commands)
        {
            foreach (var command in commands)
            {
                Program.Run(command);
            }
        }

        public static string Scene
        {
            get { return UnityEngine.SceneManagement.SceneManager.GetActiveScene().name; }
        }

        public static string Text(string path)
        {
            var found = GameObject.Find(path);
            return found == null ? null : found.GetComponent<UnityEngine.UI.Text>().text;
        }

        /// <summary>The exceptions that the game's scripts threw (the engine reports them, as Unity logs them).</summary>
        public static IEnumerable<string> Exceptions
        {
            get { return Messages.Where(m => m.StartsWith("exception:")); }
        }
    }
}

using Mystic.ChatroomList;
using Mystic.Config;
using Mystic.DayList;
using Mystic.Storage.Persistent;
using Mystic.TimeZone;
using Mystic.Cloud.Save;
using System;
using Mystic.Config.Archives;
using Mystic.Control;
using Arbiter = Mystic.Storage.Persistent.Arbiter;

namespace Mystic.Cloud.Client {
  public class DataFixModerator {
    /// <summary>
    /// Checks if saved game has corrupt save state based on last game chatroom read.
    /// </summary>
    public static bool HasCorruptSaveSate() {
      // The save is flagged only when more than one script has been read, the last script is not
      // "fd", and its route differs from the stored route.
      bool fixNeeded = false;
      if (Manager.Player.Scripts != null) {
        var count = Manager.Player.Scripts.Count;
        if (count > 1) {
          Script script = GetLastScript();
          // A null route from FindGameRoute for a name missing from the archive still differs from
          // any stored route and reaches the day check.
          if (script.Name != "fd" && Manager.Player.CurrentSaveState != null) {
            string correctRoute = FindGameRoute(script.Name);
            if (correctRoute != Manager.Player.CurrentSaveState.Route) {
              int storedGameDay = Manager.Player.CalculateRoomDaysOpen();
              // A later day than the stored open-day count means the save fell behind; otherwise
              // the stored route must at least contain the script's route, so a longer route name
              // holding it is not flagged.
              if (FindGameDay(script.Name) > storedGameDay) {
                fixNeeded = true;
              }
              else if (correctRoute != null && !Manager.Player.CurrentSaveState.Route.Contains(correctRoute)) {
                fixNeeded = true;
              }
            }
          }
        }
      }
      return fixNeeded;
    }

    /// <summary>
    /// Checks if user is on common route and has finished a fourth day chatroom.
    /// </summary>
    public static bool HasFourthDayCorruptSaveState() {
      bool fixNeeded = false;
      if (Manager.Player.Scripts != null) {
        var count = Manager.Player.Scripts.Count;
        if (count > 1
        && Manager.Player.CurrentSaveState != null) {
          Script script = GetLastScript();
          // Check if last different scripts were fourth day chatrooms of either common path
          if (script.Name.Contains("c13") || script.Name.Contains("c23")) {
            string route = Manager.Player.CurrentSaveState.Route;
            // Before the checkpoint the player can still be on a common route, so only a passed
            // checkpoint makes a common route wrong.
            if (script.HasPassedCheckpoint) {
              // if current route is still common1 or common2 after the checkpoint, the route was never set
              if (route == Constants.ROUTES.COMMON_1
              || route == Constants.ROUTES.COMMON_2) {
                fixNeeded = true;
              }
            }
          }
        }
      }
      return fixNeeded;
    }
    
    /// <summary>
    /// Fixes corrupt save state based on last game chatroom read.
    /// </summary>
    public static void FixCorruptSaveState() {
      var scripts = Manager.Player.Scripts;

      // With one script or fewer, these defaults are not applied; the save is only written back as
      // it stands.
      string gameRoute = Constants.ROUTES.COMMON_1;
      int gameDay = 1;
      if (scripts.Count > 1) {
        Script script = GetLastScript();
        gameRoute = FindGameRoute(script.Name);
        gameDay = FindGameDay(script.Name);
        DateTime now = Tracker.GetLocalGameTime(true);
        // By default the start time is realigned one day back, so the current day counts as
        // already begun; if the chatroom's start time today is still ahead of now, no day is taken
        // off. Example: day 3 with the chatroom starting at 20:00, checked at 18:00, realigns to
        // day 3; checked at 21:00, realigns to day 2.
        int dayAdjustment = -1;
        var chatroom = FindChatroom(script);
        if (chatroom != null) {
          var startTime = new DateTime(now.Year, now.Month, now.Day, chatroom.StartTime.Hours, chatroom.StartTime.Minutes, 0);
          if (startTime > now) {
            dayAdjustment = 0;
          }
        }

        // A stored route that already contains the script's route is kept, so a more specific
        // route name is not overwritten by a shorter one.
        if (gameRoute != null && !Manager.Player.CurrentSaveState.Route.Contains(gameRoute)) {
          Manager.Player.CurrentSaveState.Route = gameRoute;
        }
        Manager.Player.CurrentSaveState.Day = gameDay;
        Manager.Player.CurrentSaveState.RealignGameStartTimeToDay(gameDay + dayAdjustment);
      }
      Arbiter.SaveSaveState(false);
    }

    /// <summary>
    /// Fixes a save state left on a common route after a fourth day chatroom.
    /// </summary>
    public static void FixFourthDayCorruptSaveState() {
      // The last available chatroom is treated as the checkpoint that sets the route; with none
      // available nothing is changed or saved.
      var chatrooms = ChatroomList.ListResolver.GetAvailableChatrooms(false, true);

      // Gets last chatroom and sets it to player's route as if they completed the path
      if (chatrooms.Count > 0) {
        Chatroom chatroom = chatrooms[chatrooms.Count - 1];
        Control.Route.SetRouteFromCheckpoint(Manager.Player, chatroom, new Script());
        Arbiter.SaveSaveState(false);
      }
    }

    /// <summary>
    /// Finds the route a script belongs to.
    /// </summary>
    /// <param name="scriptName">Script name.</param>
    private static string FindGameRoute(string scriptName) {
      // The loop does not stop at a match, so with duplicate names the last matching archive entry
      // wins; with no match the result is null.
      string route = null;

      // Check script against archive scripts
      for (int i = 0; i < DIALOGUE.ROUTE_SCRIPTS.Length; i++) {
        if (DIALOGUE.ROUTE_SCRIPTS[i].Name == scriptName) {
          route = DIALOGUE.ROUTE_SCRIPTS[i].Route;
        }
      }
      return route;
    }

    /// <summary>
    /// Finds the current game day that the script name belongs to
    /// </summary>
    /// <returns>The game day.</returns>
    /// <param name="scriptName">Script name.</param>
    private static int FindGameDay(string scriptName) {
      // Route lists are searched in a fixed order and the first hit wins, so a script name shared
      // by two lists takes the day from the earlier one; an unknown name counts as day 1.
      int? gameDay = default(int?);
      gameDay = ScanCommon1(scriptName);
      if (gameDay == null) {
        gameDay = ScanCommon2(scriptName);
      }
      if (gameDay == null) {
        gameDay = ScanYoosung(scriptName);
      }
      if (gameDay == null) {
        gameDay = ScanJaehee(scriptName);
      }
      if (gameDay == null) {
        gameDay = ScanZen(scriptName);
      }
      if (gameDay == null) {
        gameDay = ScanJumin(scriptName);
      }
      if (gameDay == null) {
        gameDay = ScanSeven(scriptName);
      }
      return !gameDay.HasValue ? 1 : gameDay.Value;
    }

    /// <summary>
    /// Gets the chatrooms referencing a particular route's chatrooms
    /// </summary>
    /// <returns>The route days.</returns>
    /// <param name="route">Route.</param>
    private static Day[] GetRouteDays(string route) {
      // Keys are the short route codes returned by FindGameRoute; any other code yields null,
      // which FindChatroom treats as not found.
      if (route == "c1") {
        return ClassConstants.DAY_LIST.COMMON1;
      }
      else if (route == "c2") {
        return ClassConstants.DAY_LIST.COMMON2;
      }
      else if (route == "h") {
        return ClassConstants.DAY_LIST.JUMIN;
      }
      else if (route == "g") {
        return ClassConstants.DAY_LIST.ZEN;
      }
      else if (route == "s") {
        return ClassConstants.DAY_LIST.SEVEN;
      }
      else if (route == "y") {
        return ClassConstants.DAY_LIST.YOOSUNG;
      }
      else if (route == "j") {
        return ClassConstants.DAY_LIST.JAEHEE;
      }
      return null;
    }

    /// <summary>
    /// Checks if script no with all common1 days
    /// </summary>
    /// <returns>The common1.</returns>
    /// <param name="scriptName">Script name.</param>
    private static int? ScanCommon1(string scriptName) {
      // The normal common list is searched before its bad-ending list, so a name present in both
      // reports the normal day.
      var day = ScanDays(ClassConstants.DAY_LIST.COMMON1, scriptName);

      if (day == null) { 
        return ScanDays(ClassConstants.DAY_LIST.COMMON1_BAD, scriptName);
      }
      return day;
    }
    
    /// <summary>
    /// Checks if script no with all common2 days
    /// </summary>
    /// <returns>The common2.</returns>
    /// <param name="scriptName">Script name.</param>
    private static int? ScanCommon2(string scriptName) {
      var day = ScanDays(ClassConstants.DAY_LIST.COMMON2, scriptName);

      if (day == null) {
        return ScanDays(ClassConstants.DAY_LIST.COMMON2_BAD, scriptName);
      }
      return day;
    }

    /// <summary>
    /// Checks if script no with all Yoosung days
    /// </summary>
    /// <returns>The yoosung.</returns>
    /// <param name="scriptName">Script name.</param>
    private static int? ScanYoosung(string scriptName) {
      return ScanDays(ClassConstants.DAY_LIST.YOOSUNG, scriptName);
    }

    /// <summary>
    /// Checks if script no with all Jaehee days
    /// </summary>
    /// <returns>The jaehee.</returns>
    /// <param name="scriptName">Script name.</param>
    private static int? ScanJaehee(string scriptName) {
      return ScanDays(ClassConstants.DAY_LIST.JAEHEE, scriptName);
    }

    /// <summary>
    /// Checks if script no with all Zen days
    /// </summary>
    /// <returns>The zen.</returns>
    /// <param name="scriptName">Script name.</param>
    private static int? ScanZen(string scriptName) {
      return ScanDays(ClassConstants.DAY_LIST.ZEN, scriptName);
    }
    
    /// <summary>
    /// Checks if script no with all Jumin days
    /// </summary>
    /// <returns>The jumin.</returns>
    /// <param name="scriptName">Script name.</param>
    private static int? ScanJumin(string scriptName) {
      return ScanDays(ClassConstants.DAY_LIST.JUMIN, scriptName);
    }
    
    /// <summary>
    /// Checks if script no with all Seven days
    /// </summary>
    /// <returns>The seven.</returns>
    /// <param name="scriptName">Script name.</param>
    private static int? ScanSeven(string scriptName) {
      return ScanDays(ClassConstants.DAY_LIST.SEVEN, scriptName);
    }
    
    /// <summary>
    /// Scans an array of Day's chatrooms for a particular archive script name.
    /// </summary>
    /// <returns>The day number.</returns>
    /// <param name="days">Days.</param>
    /// <param name="scriptName">Script name.</param>
    private static int? ScanDays (Day[] days, string scriptName) {
      // Party rooms match on either ending's name instead of their archive script; matching
      // ignores case. Partial days are checked after the day's full chatrooms.
      for (int d = 0; d < days.Length; d++) {
        Day day = days[d];
        for (int cr = 0; cr < days[d].Chatrooms.Length; cr++) {
          var chatroom = days[d].Chatrooms[cr];
          if (chatroom is Partyroom) {
            var party = chatroom as Partyroom;
            var testScriptName = scriptName.ToLower();
            if (testScriptName == party.NormalEnding.Name.ToLower()
            || testScriptName == party.GoodEnding.Name.ToLower()) {
              return day.Number;
            }
          }
          else if (scriptName.ToLower() == chatroom.ArchiveScript.Name.ToLower()) {
            return day.Number;
          }
        }
        if (IsInPartialDays(day.PartialDays, scriptName)) {
          return day.Number;
        }
      }
      return null;
    }

    /// <summary>
    /// Searches for a particular script based on its name and similar section number.
    /// </summary>
    /// <returns>The chatroom.</returns>
    /// <param name="script">Script.</param>
    private static Chatroom FindChatroom(Script script) {
      // Unlike ScanDays, regular chatrooms must also match the script's section, since one archive
      // script can back several sections.
      Day[] days = GetRouteDays(FindGameRoute(script.Name));
      if (days != null && days.Length > 0) {
        for (int d = 0; d < days.Length; d++) {
          Day day = days[d];
          for (int cr = 0; cr < days[d].Chatrooms.Length; cr++) {
            var chatroom = days[d].Chatrooms[cr];
            if (chatroom is Partyroom) {
              var party = chatroom as Partyroom;
              var testScriptName = script.Name.ToLower();
              if (testScriptName == party.NormalEnding.Name.ToLower()
              || testScriptName == party.GoodEnding.Name.ToLower()) {
                return chatroom;
              }
            }
            else if (script.Name.ToLower() == chatroom.ArchiveScript.Name.ToLower()
            && script.Section == chatroom.Section) {
              return chatroom;
            }
          }
          // A name found in a partial day stops the search there, even if no section matches,
          // returning null.
          if (IsInPartialDays(day.PartialDays, script.Name)) {
            return FindInPartialChatroom(day.PartialDays, script);
          }
        }
      }
      return null;
    }
    
    /// <summary>
    /// Searches for a particular script based on its name and similar section number inside array of days.
    /// </summary>
    /// <returns>The chatroom.</returns>
    /// <param name="days">Days.</param>
    /// <param name="script">Script.</param>
    private static Chatroom FindInPartialChatroom (PartialDay[] days, Script script) {
      if (days.Length > 0) {
        for (int i = 0; i < days.Length; i++) {
          var chatrooms = days[i].Chatrooms;
          for (int cr = 0; cr < chatrooms.Length; cr++) {
            if (script.Name.ToLowerInvariant() == chatrooms[cr].ArchiveScript.Name.ToLowerInvariant()
            && script.Section == chatrooms[cr].Section) {
              return chatrooms[cr];
            }
          }
        }
      }
      return null;
    }

    /// <summary>
    /// Checks if the particular script name is in an array of PartialDays and their chatrooms.
    /// </summary>
    /// <returns><c>true</c>, if the script is in the partial days, <c>false</c> otherwise.</returns>
    /// <param name="days">Days array.</param>
    /// <param name="scriptName">Script name.</param>
    private static bool IsInPartialDays (PartialDay[] days, string scriptName) {
      for (int i = 0; i < days.Length; i++) {
        var chatrooms = days[i].Chatrooms;
        for (int cr = 0; cr < chatrooms.Length; cr++) {
          if (scriptName.ToLowerInvariant() == chatrooms[cr].ArchiveScript.Name.ToLowerInvariant()) {
            return true;
          }
        }
      }
      return false;
    }
    /// <summary>
    /// Gets the last script in the user's Scripts.
    /// </summary>
    /// <returns>The last script.</returns>
    private static Script GetLastScript () {
      var scripts = Manager.Player.Scripts;
      if (scripts.Count > 0) {
        // Scripts named "fd" are skipped; if every script is "fd" the first one is returned, and
        // an empty list gives null.
        var script = scripts[0];
        for (int i = 0; i < scripts.Count; i++) {
          if (scripts[i].Name != "fd") {
            script = scripts[i];
          }
        }
        return script;
      }
      return null;
    }
  }
}

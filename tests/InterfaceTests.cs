/*
 * Checks three parts of the interface through the Game harness: the modal and select popups,
 * called straight through UserInterface and answered by console clicks; the saved session that
 * SessionArbiter keeps for auto-login; and the LoadAsset scene's check of recorded bundle
 * versions. Each test begins on a fresh game and data folder, through Game.Start or
 * StartTests.RegisterAndLogIn. It then reads results back from the active scene name, from popup
 * texts looked up by hierarchy path, and from the exceptions the engine reported.
 */
using System.Collections.Generic;
using Mystic.Control;
using Mystic.Storage.Cache;
using Mystic.WebService;
using Xunit;

namespace Mystic.Tests
{
    /// <summary>The popups' buttons, the session store behind auto-login and the bundle version checks.</summary>
    public class InterfaceTests
    {
        /// <summary>
        /// Hierarchy path of the modal popup clone under the canvas; tests append child names such
        /// as okButton, cancelButton or messageText to reach its parts.
        /// </summary>
        const string Popup = "Canvas/ModalPopup(Clone)";

        [Fact]
        public void PopupButtonsRunTheirActionAndClose()
        {
            Game.Start("Title");
            // Every callback appends its tag here, so a single Equal checks both which actions ran
            // and the order they ran in.
            var ran = new List<string>();
            UserInterface.ShowPopup("first", () => ran.Add("ok"), () => ran.Add("cancel"));
            Game.Do("click " + Popup + "/okButton");
            UserInterface.ShowPopup("second", () => ran.Add("ok"), () => ran.Add("cancel"));
            Game.Do("click " + Popup + "/cancelButton");
            Assert.Equal(new[] { "ok", "cancel" }, ran);
            // Each click closes its popup, so the message text no longer resolves and Text returns
            // null rather than a stale message.
            Assert.Null(Game.Text(Popup + "/messageText"));

            // A gift shows its amount and only the OK button.
            UserInterface.ShowPopup("gift", null, null, 30, true, true);
            // The amount argument 30 is shown with a plus sign as "+30"; the last two flags give
            // the single-button gift form checked on the next line.
            Assert.Equal("+30", Game.Text(Popup + "/hourglassAmountText"));
            Assert.Null(UnityEngine.GameObject.Find(Popup + "/cancelButton"));

            UserInterface.ShowSelectPopup("pick", new List<string> { "a", "b" },
                new List<System.Action> { () => ran.Add("a"), () => ran.Add("b") }, () => ran.Add("done"));
            // Two options give buttons [0] and [1]; finding no [2] shows there is one button per
            // option and no more.
            Assert.Null(UnityEngine.GameObject.Find("Canvas/selectPopup(Clone)/selectButtons[2]"));
            Game.Do("click Canvas/selectPopup(Clone)/selectButtons[1]");
            // Clicking option b runs its action and then the closing action, so "b" and "done"
            // follow the earlier "ok" and "cancel".
            Assert.Equal(new[] { "ok", "cancel", "b", "done" }, ran);
            Assert.Null(Game.Text("Canvas/selectPopup(Clone)/messageText"));
        }

        [Fact]
        public void SavedSessionLogsInAgainUntilItIsStaleOrDeleted()
        {
            StartTests.RegisterAndLogIn("session@mail.example");
            Assert.True(SessionArbiter.HasAutoLogin());
            // Kept so the next step can write back the same email with a session id the server
            // does not know.
            string email = SessionArbiter.Email, session = SessionArbiter.SessionId;

            // The next start logs in with the saved session, past the game data already there.
            Level.LoadScene(Mystic.Config.Constants.LEVELS.LOGIN);
            Game.Do("wait 3");
            // Name is reached without the form and without a download popup, because the bundles
            // fetched during registration are already recorded.
            Assert.Equal("Name", Game.Scene);

            // A session the server no longer knows is refused and the form stays.
            SessionArbiter.WriteData(email, session + "0");
            // Appending a character keeps the email but turns the session id into one the server
            // refuses.
            Level.LoadScene(Mystic.Config.Constants.LEVELS.LOGIN);
            Game.Do("wait 3");
            Assert.Equal("Login", Game.Scene);
            Assert.Equal("Login error. Please try again.", Game.Text(Popup + "/messageText"));

            SessionArbiter.DeleteData();
            Assert.False(SessionArbiter.HasAutoLogin());
            Level.LoadScene(Mystic.Config.Constants.LEVELS.LOGIN);
            Game.Do("wait 3");
            // With the session deleted, nothing is sent on load, so no error popup appears and the
            // form is left empty.
            Assert.Null(Game.Text(Popup + "/messageText"));
            Assert.Empty(Game.Exceptions);
        }

        [Fact]
        public void LoadAssetDownloadsOnlyBundlesWhoseVersionChanged()
        {
            StartTests.RegisterAndLogIn("bundles@mail.example");
            Assert.Equal("Name", Game.Scene);

            // Every bundle is at its recorded version: nothing to ask, straight on.
            Level.LoadScene(Mystic.Config.Constants.LEVELS.LOAD_ASSET);
            Game.Do("wait 3");
            Assert.Equal("Name", Game.Scene);

            const string sfx = "asset-bundles/Android/Audio/sfx.m";
            // Read before the downgrade below, so the checks after the download can compare
            // against these values.
            int version = AssetVersionArbiter.Load()["Audio/sfx"];
            int downloads = AssetDownloadCountArbiter.Load()["Audio/sfx"];
            // Records sfx one version behind; for example, if Load gave 7, then 6 is saved. The
            // next LoadAsset sees a changed version and stays on its scene to offer a download.
            AssetBundleManager.SaveBundleVersion(sfx, version - 1);
            Level.LoadScene(Mystic.Config.Constants.LEVELS.LOAD_ASSET);
            Game.Do("wait 1");
            Assert.Equal("LoadAsset", Game.Scene);
            // The first OK accepts the download; the wait gives it time to finish before the
            // result popup is read.
            Game.Do("click " + Popup + "/okButton", "wait 5");
            Assert.Equal("Finished!", Game.Text(Popup + "/messageText"));
            Game.Do("click " + Popup + "/okButton", "wait 3");
            Assert.Equal("Name", Game.Scene);
            Assert.Equal(version, AssetVersionArbiter.Load()["Audio/sfx"]);
            // The recorded version is back to the value read earlier, and the sfx download count
            // has gone up by exactly one.
            Assert.Equal(downloads + 1, AssetDownloadCountArbiter.Load()["Audio/sfx"]);
            Assert.Empty(Game.Exceptions);
        }
    }
}

/*
 * Calls the game's service clients directly instead of through the forms. Run puts a Manager
 * coroutine on the main-thread queue and lets frames run. RegisterAndLogIn chains registration,
 * the OK on the reward popup and login, leaving the game on LoadAsset. The tests then check the
 * logged-in player and saved session, the device store's save, copy and replace, refused logins
 * and duplicate registration, the remote player record, and the posting and fetching of a save
 * archive. Every test uses the one Email and Password, starting from StartTests.StartOnLogin.
 */
using System.Collections;
using System.Linq;
using Mystic.Cloud.Save;
using Mystic.Localization;
using Mystic.Threading;
using Mystic.WebService;
using Xunit;
using LOCALE = Mystic.Config.Constants.LOCALE;

namespace Mystic.Tests
{
    /// <summary>The account service, the player record and the save archives, through the game's own clients.</summary>
    public class ServiceTests
    {
        const string Email = "service@mail.example";
        const string Password = "secret123";

        /// <summary>Runs a server job of the game as its screens do, then lets the frames run.</summary>
        static void Run(IEnumerator job)
        {
            // The coroutine only advances as frames run, so the wait that follows is what lets it
            // reach its callback before the caller checks anything.
            MainThread.EnqueueCoroutine(job);
            Game.Do("wait 3");
        }

        /// <summary>Registers (taking the join reward) and logs in as the login screen does: ends on LoadAsset.</summary>
        static void RegisterAndLogIn()
        {
            StartTests.StartOnLogin();
            bool registered = false;
            Run(Manager.PostRegister(Email, Password, LOCALE.ENGLISH, 0, () => registered = true));
            // Closes the reward popup that a successful registration shows, as the login screen's
            // player would.
            Game.Do("click Canvas/ModalPopup(Clone)/okButton");
            Assert.True(registered);
            // Set before PostLogin, in the order the login screen follows, which leads to
            // LoadAsset.
            Cloud.Manager.runLoginProcess = true;
            Run(Manager.PostLogin(Email, Password, LOCALE.ENGLISH));
        }

        [Fact]
        public void RegisterThenLogInLoadsThePlayerAndKeepsTheSession()
        {
            RegisterAndLogIn();
            Assert.Equal("LoadAsset", Game.Scene);
            Assert.Equal(Email, Cloud.Manager.Player.User.Email);
            // 30 is the join reward that registration shows as "+30".
            Assert.Equal(30, Cloud.Manager.Player.User.Hourglass);
            Assert.True(SessionArbiter.HasAutoLogin());
            Assert.Equal(Email, SessionArbiter.Email);
            Assert.Empty(Game.Exceptions);
        }

        /// <summary>The player's data kept on the device loads back as saved, and a saved copy replaces it only when asked.</summary>
        [Fact]
        public void PersistentStoreKeepsThePlayersDataAndSwapsInACopy()
        {
            RegisterAndLogIn();
            Cloud.Manager.Player.Heart = new Heart { Zen = 3 };
            // Each Arbiter call returns null on success, so asserting null checks the call and
            // leaves its effect to the next assertion.
            Assert.Null(Storage.Persistent.Arbiter.SaveHeart());
            Assert.Equal(3, Storage.Persistent.Arbiter.LoadHeart().Zen);
            Cloud.Manager.Player.Heart.Zen = 5;
            // Traced: the store holds Zen 3 and memory now holds 5. The copy takes 5, but the
            // store still reads 3 until ReplaceAllDataWithCopy, after which it reads 5.
            Assert.Null(Storage.Persistent.Arbiter.SaveAllDataToCopy());
            Assert.Equal(3, Storage.Persistent.Arbiter.LoadHeart().Zen);
            Assert.Null(Storage.Persistent.Arbiter.ReplaceAllDataWithCopy());
            Assert.Equal(5, Storage.Persistent.Arbiter.LoadHeart().Zen);
        }

        [Fact]
        public void WrongPasswordAndDuplicateRegisterAreRefused()
        {
            StartTests.StartOnLogin();
            // With a null callback the test relies only on the popup it then closes.
            Run(Manager.PostRegister(Email, Password, LOCALE.ENGLISH, 0, null));
            Game.Do("click Canvas/ModalPopup(Clone)/okButton");
            Run(Manager.PostLogin(Email, "wrong-password", LOCALE.ENGLISH));
            Assert.Equal("Login", Game.Scene);
            Assert.Equal("Login error. Please try again.", Game.Text("Canvas/ModalPopup(Clone)/messageText"));
            // A refused login writes no session, so auto-login stays off.
            Assert.False(SessionArbiter.HasAutoLogin());

            bool registered = false;
            // Closes the login error popup before registering the same email a second time.
            Game.Do("click Canvas/ModalPopup(Clone)/okButton");
            Run(Manager.PostRegister(Email, Password, LOCALE.ENGLISH, 0, () => registered = true));
            Assert.False(registered);
            // The duplicate is refused with the message under register.code.3, and the success
            // callback never runs.
            Assert.Equal(Translation.Get("register.code.3"), Game.Text("Canvas/ModalPopup(Clone)/messageText"));
        }

        [Fact]
        public void PlayerRecordIsSavedAndLoadedBack()
        {
            RegisterAndLogIn();
            bool saved = false;
            Cloud.Manager.SavePlayerName("Tester", () => saved = true);
            Game.Do("wait 1");
            Assert.True(saved);
            User loaded = null;
            // Fetches the record from the server instead of reading the in-memory user, so the
            // name is checked as saved remotely.
            Cloud.Manager.Player.ReloadRemoteUserAsync(user => loaded = user);
            Game.Do("wait 1");
            Assert.Equal("Tester", loaded.Name);
            Assert.Equal(Email, loaded.Email);
            Assert.Empty(Game.Exceptions);
        }

        [Fact]
        public void SaveArchiveIsPostedAndFetched()
        {
            RegisterAndLogIn();
            var player = Cloud.Manager.Player;
            // The game clock starts with the player's first room, before any slot can be saved.
            Cloud.Manager.SavePlayerTimeZone(Mystic.TimeZone.Tracker.GetShortTimeZoneOffset());
            // Loaded after the time zone is saved, since the game clock starts only then and a
            // slot needs it.
            Cloud.Manager.LoadSafeStartTime();
            bool stored = false;
            // Stores slot index 1; the callback sets stored once the save has been posted.
            player.StoreNewSaveStateData(1, 1, () => stored = true);
            Game.Do("wait 3");
            Assert.True(stored);
            // Single fails if no slot, or more than one slot, has index 1; null entries in
            // SaveStates are skipped.
            SaveState slot = player.SaveStates.Single(s => s != null && s.Index == 1);

            byte[] archive = null;
            // The archive key comes from the slot and the user ID, so this fetches exactly what
            // StoreNewSaveStateData posted.
            player.GetS3ObjectAsync(slot.GetSafeS3Key(player.User.ID), bytes => archive = bytes);
            Game.Do("wait 1");
            // NotEmpty also fails on null, which is what is left if the fetch never called back.
            Assert.NotEmpty(archive);
            bool loaded = false;
            player.LoadSaveStateData(slot, () => loaded = true);
            Game.Do("wait 3");
            Assert.True(loaded);
            Assert.Empty(Game.Exceptions);
        }
    }
}

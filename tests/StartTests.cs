/*
 * Drives the start and menu screens as a player would: Game.Do sends console commands that click,
 * type, toggle and slide objects by hierarchy path. The tests read back scenes, texts, PlayerPrefs
 * and the player held by Cloud.Manager. The helpers build on one another: NewDevice clears the
 * session and bundle records, StartOnLogin adds a fresh start up to Login, RegisterAndLogIn
 * registers and logs in through the forms down to Name, and SetUpPlayer goes on to ModeSelect.
 * InterfaceTests and ServiceTests reuse them. A wait after each server call or scene load gives
 * the frames time before the next check.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Mystic.Config.Constants;
using Mystic.Control;
using Mystic.Localization;
using Mystic.Storage.Cache;
using Mystic.WebService;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

namespace Mystic.Tests
{
    /// <summary>
    /// Covers splash and title, registration and login, guest play, help, downloads, player setup,
    /// settings tabs, save slots and the store.
    /// </summary>
    public class StartTests
    {
        /// <summary>
        /// Password for every account these tests register; the login and account-change steps type
        /// it again.
        /// </summary>
        const string Password = "secret123";
        /// <summary>
        /// Path of the modal popup clone; appending okButton, cancelButton or messageText reaches
        /// its parts.
        /// </summary>
        const string Popup = "Canvas/ModalPopup(Clone)";

        /// <summary>The start runs from Splash through registering and logging in to ModeSelect.</summary>
        [Fact]
        public void FromSplashThroughLoginToModeSelect()
        {
            // Cleared before starting, so Login shows its form instead of logging in by itself,
            // and LoadAsset finds no recorded bundles and offers the download.
            NewDevice();
            Game.Start("Splash");
            // The splash hands over to Title within this wait.
            Game.Do("wait 5");
            Assert.Equal("Title", Game.Scene);
            Game.Do("click Canvas/StartButton");
            Assert.Equal("Login", Game.Scene);
            Game.Do("click Canvas/RegisterButton",
                "type Canvas/registerContainer/registerEmailField walk@mail.example",
                "type Canvas/registerContainer/registerPasswordField secret123",
                "type Canvas/registerContainer/registerRetypePasswordField secret123",
                "toggle Canvas/registerContainer/registerAgreeCheckbox",
                "click Canvas/registerContainer/RegisterSubmitButton");
            // Registration shows the join reward before anything else; its OK is the first click
            // below.
            Assert.Equal("+30", Game.Text("Canvas/ModalPopup(Clone)/hourglassAmountText"));
            Game.Do("click Canvas/ModalPopup(Clone)/okButton",
                "type Canvas/loginIdField walk@mail.example",
                "type Canvas/loginPasswordField secret123",
                "click Canvas/LoginButton", "wait 5");
            Assert.Equal("LoadAsset", Game.Scene);
            // With no recorded bundles LoadAsset asks first: OK accepts the download, the wait
            // lets it finish, and the second OK closes the result popup before Name loads.
            Game.Do("click Canvas/ModalPopup(Clone)/okButton", "wait 5", "click Canvas/ModalPopup(Clone)/okButton", "wait 3");
            Assert.Equal("Name", Game.Scene);
            // Saving the name shows a popup whose OK leads on to TimeZone.
            Game.Do("type Canvas/nameInput Tester", "click Canvas/SaveButton", "click Canvas/ModalPopup(Clone)/okButton", "wait 2");
            Assert.Equal("TimeZone", Game.Scene);
            Game.Do("click Canvas/SaveButton", "wait 2");
            Assert.Equal("ProfilePhoto", Game.Scene);
            Game.Do("click Canvas/generalImageButton", "click Canvas/confirmButton", "wait 2");
            // Reaching ModeSelect means every setup screen was passed; the exception check then
            // covers the whole run.
            Assert.Equal("ModeSelect", Game.Scene);
            Assert.Empty(Game.Exceptions);
        }

        /// <summary>
        /// Starts on Login with no saved session, registers the email through the form and logs in:
        /// ends on Name, past the download of the game data.
        /// </summary>
        internal static void RegisterAndLogIn(string email)
        {
            StartOnLogin();
            // Passwords match and the agreement is checked, so this registration succeeds and
            // leaves the reward popup open.
            Register(email, Password, Password, true);
            // In order: close the reward popup, log in, accept the download, then close the
            // finished popup. This is the same chain as the long test, ending on Name.
            Game.Do("click " + Popup + "/okButton",
                "type Canvas/loginIdField " + email, "type Canvas/loginPasswordField " + Password,
                "click Canvas/LoginButton", "wait 5",
                "click " + Popup + "/okButton", "wait 5", "click " + Popup + "/okButton", "wait 3");
        }

        /// <summary>
        /// A new device: no saved session and no game data downloaded. (Both files stay where the
        /// game first looked for them, whatever data folder a later start gets.)
        /// </summary>
        internal static void NewDevice()
        {
            SessionArbiter.DeleteData();
            // An empty version table makes every bundle count as never downloaded.
            AssetVersionArbiter.Save(new Dictionary<string, int>());
        }

        /// <summary>Starts the game on a new device and goes from the title to the login screen.</summary>
        internal static void StartOnLogin()
        {
            NewDevice();
            Game.Start("Splash");
            // The wait covers the splash; StartButton then opens Login.
            Game.Do("wait 5", "click Canvas/StartButton");
        }

        static void Register(string email, string password, string retyped, bool agree)
        {
            Game.Do("click Canvas/RegisterButton",
                "type Canvas/registerContainer/registerEmailField " + email,
                "type Canvas/registerContainer/registerPasswordField " + password,
                "type Canvas/registerContainer/registerRetypePasswordField " + retyped);
            // Toggles only when the box differs from the wanted state; for example, agree false
            // with the box off sends no toggle. The helper therefore works however the box was
            // left by an earlier call.
            if (agree != GameObject.Find("Canvas/registerContainer/registerAgreeCheckbox").GetComponent<UnityEngine.UI.Toggle>().isOn)
            {
                Game.Do("toggle Canvas/registerContainer/registerAgreeCheckbox");
            }
            // The wait gives the server answer time to raise its popup before TakePopup reads it.
            Game.Do("click Canvas/registerContainer/RegisterSubmitButton", "wait 1");
        }

        /// <summary>The last popup's message, which is then closed with OK.</summary>
        static string TakePopup()
        {
            var popups = GameObject.FindObjectsOfType<Mystic.Component.Transitory.ModalPopup>();
            // Fails the test at once if no popup is open, instead of failing later on an index.
            Assert.NotEmpty(popups);
            var popup = popups.Last();
            string message = popup.messageText.text;
            // Invokes the OK button's handler directly rather than through a click command, then
            // waits so any follow-up popup can appear.
            popup.okButton.onClick.Invoke();
            Game.Do("wait 1");
            return message;
        }

        [Fact]
        public void TitleShowsTheNoticeAndAsksBeforeQuitting()
        {
            // No NewDevice here: the title and its buttons appear before any login is tried.
            Game.Start("Splash");
            Game.Do("wait 5");
            Game.Do("click Canvas/TwitterButton");
            Assert.NotNull(GameObject.Find("Canvas/twitterNotice(Clone)"));
            Game.Do("click Canvas/twitterNotice(Clone)/closeButton");
            Assert.Null(GameObject.Find("Canvas/twitterNotice(Clone)"));

            // Back on the title asks before quitting, using the general.exit text.
            Game.Do("back");
            Assert.Equal(Translation.Get("general.exit"), Game.Text(Popup + "/messageText"));
            // Cancel closes the popup without quitting; the wait and a second back reopen it, so
            // the OK below is the one that quits.
            Game.Do("click " + Popup + "/cancelButton", "wait 1", "back");
            Assert.False(Engine.QuitRequested);
            Game.Do("click " + Popup + "/okButton");
            Assert.True(Engine.QuitRequested);
        }

        [Fact]
        public void RegisterFormRefusesEachMissingStepInItsOrder()
        {
            StartOnLogin();
            // An empty email is caught first, with fill_all_fields, even though the passwords
            // match.
            Register("", Password, Password, true);
            Assert.Equal(Translation.Get("register.fill_all_fields"), TakePopup());
            // Mismatched passwords with the box unchecked report must_agree, so the agreement is
            // checked before the passwords are compared.
            Register("form@mail.example", Password, "other-password", false);
            Assert.Equal(Translation.Get("register.must_agree"), TakePopup());
            Register("form@mail.example", Password, "other-password", true);
            // Once agreed, the same mismatch is reported; each refusal leaves the form open, as
            // the next line checks.
            Assert.Equal(Translation.Get("register.passwords_must_match"), TakePopup());
            Assert.NotNull(GameObject.Find("Canvas/registerContainer"));

            // Login with an empty field asks for both before anything is sent.
            Game.Do("click Canvas/registerContainer/registerCloseButton", "click Canvas/LoginButton");
            Assert.Equal(Translation.Get("login.input_credentials"), TakePopup());
            // No loading view means the empty login was refused on the device, before anything was
            // sent.
            Assert.Null(UnityEngine.Object.FindObjectOfType<Mystic.Component.SoftLoadingView>());
            Assert.Equal("Login", Game.Scene);
        }

        [Fact]
        public void ForgotPasswordTellsWhetherTheEmailIsKnown()
        {
            StartOnLogin();
            Register("forgot@mail.example", Password, Password, true);
            // Registering makes this email known; TakePopup closes the reward popup so the
            // forgot-password button can be reached.
            TakePopup();
            Game.Do("click Canvas/forgotPasswordButton", "type Canvas/emailInputPopup/inputField nobody@mail.example",
                "click Canvas/emailInputPopup/okButton", "wait 1");
            // An unknown email is answered with non_existing_email, and the email popup stays for
            // another try.
            Assert.Equal(Translation.Get("login.non_existing_email"), TakePopup());
            Game.Do("click Canvas/forgotPasswordButton", "type Canvas/emailInputPopup/inputField forgot@mail.example",
                "click Canvas/emailInputPopup/okButton", "wait 1");
            Assert.Equal(Translation.Get("login.reset_email_sent"), TakePopup());
            // A known email sends the reset, and the email input popup is closed.
            Assert.Null(GameObject.Find("Canvas/emailInputPopup"));
        }

        [Fact]
        public void GuestPlayMakesAGuestAccountAndWarnsAgainOnAutoLogin()
        {
            StartOnLogin();
            // The guest button asks first; OK confirms and the wait covers the account being made.
            Game.Do("click Canvas/guestButton", "click " + Popup + "/okButton", "wait 3");
            Assert.Equal("+30", Game.Text(Popup + "/hourglassAmountText"));
            Game.Do("click " + Popup + "/okButton", "wait 3");
            Assert.Equal("LoadAsset", Game.Scene);
            // The guest account's email carries the device's guest qualifier as its ending.
            Assert.EndsWith(DEVICE.GUEST_QUALIFIER, Cloud.Manager.Player.User.Email);

            // The next start asks again before logging the guest in; declining stays on the form.
            Level.LoadScene(LEVELS.LOGIN);
            Game.Do("wait 2");
            // Only the translated warning's text up to its first period is compared, as a prefix
            // of the shown message.
            Assert.StartsWith(Translation.Get("login.play_guest_warning").Split('.')[0], Game.Text(Popup + "/messageText"));
            Game.Do("click " + Popup + "/cancelButton", "wait 2");
            Assert.Equal("Login", Game.Scene);
            // Declining leaves no loading view behind, so no login was started.
            Assert.Null(GameObject.Find("Canvas/SoftLoadingView(Clone)"));
            Assert.Empty(Game.Exceptions);
        }

        [Fact]
        public void HelpOpensTheSupportPageOfThePlayersLanguage()
        {
            StartOnLogin();
            // In English, button [2] opens the suggestions page; in Korean, button [0] opens the
            // bug-report page, as the expected list shows.
            Game.Do("click Canvas/HelpButton", "click Canvas/selectPopup(Clone)/selectButtons[2]");
            Locality.SetLanguage(LOCALE.KOREAN);
            Game.Do("click Canvas/HelpButton", "click Canvas/selectPopup(Clone)/selectButtons[0]");
            // Restored after the second click, so the language chosen here is not left set.
            Locality.SetLanguage(LOCALE.ENGLISH);
            // The engine reports each opened link as "open url: " plus the address; Substring(10)
            // drops those ten characters.
            var opened = Game.Messages.Where(m => m.StartsWith("open url: ")).Select(m => m.Substring(10));
            Assert.Equal(new[] { HELP.GENERAL.ENGLISH.SUGGESTIONS, HELP.GENERAL.KOREAN.BUG_REPORT }, opened);
        }

        [Fact]
        public void DecliningTheDownloadOffersCheckAndDelete()
        {
            RegisterAndLogIn("decline@mail.example");
            int version = AssetVersionArbiter.Load()["Audio/sfx"];
            // Records sfx one version behind what was downloaded, so LoadAsset offers a download
            // again.
            AssetBundleManager.SaveBundleVersion("asset-bundles/Android/Audio/sfx.m", version - 1);
            Level.LoadScene(LEVELS.LOAD_ASSET);
            Game.Do("wait 1");
            // While the download question is open, the update-check button is not shown.
            Assert.Null(GameObject.Find("Canvas/loadingView/loadingView_updateCheckButton"));
            // Declining the download brings up the delete button on the loading view.
            Game.Do("click " + Popup + "/cancelButton");
            // OK confirms the delete, which reports Complete! in a popup that TakePopup closes.
            Game.Do("click Canvas/loadingView/loadingView_deleteBundlesButton", "click " + Popup + "/okButton");
            Assert.Equal("Complete!", TakePopup());
            Game.Do("click Canvas/loadingView/loadingView_updateCheckButton", "wait 1");
            Assert.Null(GameObject.Find("Canvas/loadingView/loadingView_deleteBundlesButton"));
            // After the update check, the delete button is gone and the download warning is asked
            // again.
            Assert.Equal(Translation.Get("general.download_warning"), Game.Text(Popup + "/messageText"));
            Assert.Empty(Game.Exceptions);
        }

        [Fact]
        public void NameIsRequiredAlbumPhotoIsKeptAndModeSelectLeadsOn()
        {
            RegisterAndLogIn("photo@mail.example");
            Game.Do("click Canvas/SaveButton");
            // An empty name is refused with name_please, and Name stays.
            Assert.Equal(Translation.Get("general.name_please"), TakePopup());
            Assert.Equal("Name", Game.Scene);
            Game.Do("type Canvas/nameInput Tester", "click Canvas/SaveButton", "click " + Popup + "/okButton", "wait 2",
                "click Canvas/SaveButton", "wait 2");
            // Saving on TimeZone without changes stores the device's short offset on the player.
            Assert.Equal(Mystic.TimeZone.Tracker.GetShortTimeZoneOffset(), Cloud.Manager.Player.User.TZ);

            string picked = Path.Combine(Application.persistentDataPath, "picked.png");
            // A 2x2 texture gives a small valid PNG file for the album pick to read.
            var texture = new Texture2D(2, 2);
            File.WriteAllBytes(picked, texture.EncodeToPNG());
            // The album button takes this file through the variable; the finally clears it even if
            // the click throws, so later tests see no picked photo.
            Environment.SetEnvironmentVariable("MYSTIC_PICKED_PHOTO", picked);
            try
            {
                Game.Do("click Canvas/generalImageButton", "click Canvas/albumImageButton");
            }
            finally
            {
                Environment.SetEnvironmentVariable("MYSTIC_PICKED_PHOTO", null);
            }
            Assert.True(File.Exists(Cloud.Manager.Player.BuildLocalProfilePhotoPath()));
            // The photo is kept as a local file, and the default-photo preference stays unset.
            Assert.False(PlayerPrefs.HasKey(SETTING.PREFS.DEFAULT_PROFILE_PHOTO));
            Game.Do("click Canvas/confirmButton", "wait 2");
            Assert.Equal("ModeSelect", Game.Scene);
            Game.Do("click Canvas/LoadButton", "wait 2");
            Assert.Equal("SaveStateList", Game.Scene);
            // Back leaves the save list for ModeSelect, whose story button leads to StorySelect.
            Game.Do("back", "wait 2", "click Canvas/StoryButton", "wait 3");
            Assert.Equal("StorySelect", Game.Scene);
            Assert.Empty(Game.Exceptions);
        }

        /// <summary>Gives the name, time zone and default picture that a new account asks for: ends on ModeSelect.</summary>
        internal static void SetUpPlayer()
        {
            // Name, OK, TimeZone's save, the default picture and confirm: the same steps as the
            // long test after Name.
            Game.Do("type Canvas/nameInput Tester", "click Canvas/SaveButton", "click " + Popup + "/okButton", "wait 2",
                "click Canvas/SaveButton", "wait 2", "click Canvas/generalImageButton", "click Canvas/confirmButton", "wait 2");
        }

        /// <summary>Logs in a set-up player and opens the settings as the main menu does.</summary>
        static void OpenSettings(string email)
        {
            RegisterAndLogIn(email);
            SetUpPlayer();
            // Loads the settings scene straight away, as the main menu would.
            Level.LoadScene(LEVELS.SETTING);
            Game.Do("wait 2");
        }

        [Fact]
        public void ProfileTabRenamesAndAppliesTheChosenPicture()
        {
            OpenSettings("profile@mail.example");
            Game.Do("click Canvas/profileTab/updateNameButton", "type Canvas/profileTab/nameInputPopup/inputField Renamed",
                "click Canvas/profileTab/nameInputPopup/okButton", "wait 1");
            Assert.Equal("Renamed", Game.Text("Canvas/profileTab/updateNameText"));
            // No loading view is left after the rename.
            Assert.Null(UnityEngine.Object.FindObjectOfType<Mystic.Component.SoftLoadingView>());
            Mystic.Cloud.Save.User saved = null;
            // Fetches the user from the server, so the new name is checked as stored remotely, not
            // only as shown.
            Cloud.Manager.Player.ReloadRemoteUserAsync(user => saved = user);
            Game.Do("wait 1");
            Assert.Equal("Renamed", saved.Name);

            Game.Do("click Canvas/profileTab/updateImageButton", "click Canvas/profileTab/imageChangePopup/defaultImageButton");
            var chosen = Cloud.Manager.GetProfilePhoto();
            Game.Do("click Canvas/profileTab/imageChangePopup/confirmButton");
            // Confirm keeps the very photo object chosen before it, and records "01" as the
            // default picture.
            Assert.Same(chosen, Cloud.Manager.GetProfilePhoto());
            Assert.Equal("01", PlayerPrefs.GetString(SETTING.PREFS.DEFAULT_PROFILE_PHOTO));
            Assert.Null(GameObject.Find("Canvas/profileTab/imageChangePopup"));

            Game.Do("click Canvas/profileTab/highBubbleCountButton");
            // The high bubble count is stored in the chat preferences at once, without a confirm.
            Assert.Equal(CHAT.BUBBLE.QUANTITY.HIGH, PlayerPrefs.GetInt(SETTING.PREFS.CHAT.MAX_BUBBLES));
            Assert.Empty(Game.Exceptions);
        }

        [Fact]
        public void ALockedSaveSlotBoughtWithHourglassesOpens()
        {
            OpenSettings("slot@mail.example");
            // Changes the hourglass count before the slot list opens; the checks below expect 0
            // after one slot is bought.
            Cloud.Manager.Player.UpdateHourGlasses(20);
            Game.Do("wait 1", "click Canvas/profileTab/saveButton", "wait 2");
            // Slot clones share one name, so the path picks one by its #4 suffix, and these
            // lookups go through Host.Program.Find.
            const string fifth = "Canvas/scrollContent/stateSlot(Clone)#4";
            // A locked slot's main button cannot be pressed until the slot is bought.
            Assert.False(Host.Program.Find(fifth + "/mainButton").GetComponent<UnityEngine.UI.Button>().interactable);
            // The lock button asks to buy; OK pays, and the wait lets the purchase reach the
            // server and the list reload.
            Game.Do("click " + fifth + "/lockContainerButton", "click " + Popup + "/okButton", "wait 3");
            Assert.Equal("SaveStateList", Game.Scene);
            Assert.True(Host.Program.Find(fifth + "/mainButton").GetComponent<UnityEngine.UI.Button>().interactable);
            Assert.Null(Host.Program.Find(fifth + "/lockContainerButton"));
            Assert.Equal(1, Cloud.Manager.Player.User.SSPurchased);
            // One slot counted as purchased and no hourglasses left show that the price was
            // charged once.
            Assert.Equal(0, Cloud.Manager.Player.User.Hourglass);
            Assert.Empty(Game.Exceptions);
        }

        [Fact]
        public void SoundAndPushTabsKeepTheirChoices()
        {
            // No login: settings opened from the title have no account button, which the next line
            // checks.
            Game.Start("Splash");
            Game.Do("wait 5");
            Game.Do("click Canvas/SettingButton");
            Assert.Null(GameObject.Find("Canvas/accountButton"));
            Game.Do("slide Canvas/soundTab/bgmSlider 0.25", "toggle Canvas/soundTab/zenToggle");
            // The slider value and the toggle are written to PlayerPrefs as soon as they change.
            Assert.Equal(0.25f, PlayerPrefs.GetFloat(SETTING.PREFS.SOUND.BGM));
            Assert.Equal(0, PlayerPrefs.GetInt(SETTING.PREFS.SOUND.ZEN));
            // The default button writes the default sound values back over both choices.
            Game.Do("click Canvas/soundTab/defaultButton");
            Assert.Equal(SETTING.DEFAULT.SOUND.BGM, PlayerPrefs.GetFloat(SETTING.PREFS.SOUND.BGM));
            Assert.Equal(SETTING.DEFAULT.SOUND.ZEN, PlayerPrefs.GetInt(SETTING.PREFS.SOUND.ZEN));

            const string list = "Canvas/pushTab/emailSoundDropdown/scrollRect";
            // Item #1 of the dropdown list stores entry 1 of the email sound map, and the list
            // closes after the pick.
            Game.Do("click Canvas/pushButton", "click Canvas/pushTab/emailSoundDropdown/mainButton", "click " + list + "/scrollContent/DropdownItem(Clone)#1");
            Assert.Equal(SETTING.PUSH.EMAIL_DEFALT_SOUND_MAP[1], PlayerPrefs.GetString(SETTING.PREFS.PUSH.EMAIL_SOUND));
            Assert.Null(GameObject.Find(list));
            // Clicking outside the open list also closes it, without changing the choice.
            Game.Do("click Canvas/pushTab/emailSoundDropdown/mainButton", "click Canvas/pushTab/EmptySpace");
            Assert.Null(GameObject.Find(list));
            // Falls back to the default if never set; 1 - email expects the slide toggle to flip 0
            // and 1, so 1 becomes 0.
            int email = PlayerPrefs.GetInt(SETTING.PREFS.PUSH.EMAIL, SETTING.DEFAULT.PUSH.EMAIL);
            Game.Do("click Canvas/pushTab/emailSlideToggle/button");
            Assert.Equal(1 - email, PlayerPrefs.GetInt(SETTING.PREFS.PUSH.EMAIL));
            // Back from settings opened on the title returns to Title.
            Game.Do("click Canvas/backButton");
            Assert.Equal("Title", Game.Scene);
            Assert.Empty(Game.Exceptions);
        }

        [Fact]
        public void AccountTabChangesEmailPasswordAndLanguage()
        {
            OpenSettings("account@mail.example");
            const string tab = "Canvas/accountTab";
            // A wrong password refuses the email change and keeps the old email; the popup stays
            // open for the retry with the right password.
            Game.Do("click Canvas/accountButton", "wait 1", "click " + tab + "/changeEmailButton",
                "type " + tab + "/emailInputPopup/passwordInputField wrong-password", "type " + tab + "/emailInputPopup/emailInputField moved@mail.example",
                "click " + tab + "/emailInputPopup/okButton", "wait 1");
            Assert.Equal("Login error. Please try again.", TakePopup());
            Assert.Equal("account@mail.example", Game.Text(tab + "/emailText"));
            Game.Do("type " + tab + "/emailInputPopup/passwordInputField " + Password, "click " + tab + "/emailInputPopup/okButton", "wait 1");
            Assert.Equal("moved@mail.example", Game.Text(tab + "/emailText"));

            Game.Do("click " + tab + "/changePasswordButton", "type " + tab + "/passwordInputPopup/oldPasswordInputField " + Password,
                "type " + tab + "/passwordInputPopup/newPasswordInputField renewed123", "type " + tab + "/passwordInputPopup/confirmNewPasswordInputField renewed123",
                "click " + tab + "/passwordInputPopup/okButton", "wait 1");
            // Matching new passwords close the password popup.
            Assert.Null(GameObject.Find(tab + "/passwordInputPopup"));

            // Each click switches the language and relabels the button; the second click returns
            // to English.
            Game.Do("click " + tab + "/changeLanguageButton", "wait 2");
            Assert.Equal(LOCALE.KOREAN, Locality.GetLanguage());
            Assert.Equal("한국어", Game.Text(tab + "/changeLanguageText"));
            Game.Do("click " + tab + "/changeLanguageButton", "wait 2");
            Assert.Equal(LOCALE.ENGLISH, Locality.GetLanguage());
            Assert.Equal("English", Game.Text(tab + "/changeLanguageText"));

            Game.Do("click " + tab + "/logOutButton", "wait 1");
            Assert.Equal("Login", Game.Scene);
            // Logging out clears the saved session, so the next login needs the form.
            Assert.False(SessionArbiter.HasAutoLogin());
            // Logging in with the new email and password shows that both changes reached the
            // server.
            Game.Do("type Canvas/loginIdField moved@mail.example", "type Canvas/loginPasswordField renewed123", "click Canvas/LoginButton", "wait 3");
            Assert.Equal("moved@mail.example", Cloud.Manager.Player.User.Email);
            Assert.NotEqual("Login", Game.Scene);
            Assert.Empty(Game.Exceptions);
        }

        [Fact]
        public void DeletedAccountCanNoLongerLogIn()
        {
            OpenSettings("delete@mail.example");
            const string popup = "Canvas/accountTab/deleteAccountPopup";
            // OK confirms the first question; the delete popup then needs the password twice, and
            // a mismatch is refused as in registration.
            Game.Do("click Canvas/accountButton", "wait 1", "click Canvas/accountTab/deleteAccountButton", "click " + Popup + "/okButton",
                "type " + popup + "/passwordInputField " + Password, "type " + popup + "/confirmPasswordInputField other-password",
                "click " + popup + "/okButton");
            Assert.Equal(Translation.Get("register.passwords_must_match"), TakePopup());
            // Once matching, the account is deleted and the game returns to Login.
            Game.Do("type " + popup + "/confirmPasswordInputField " + Password, "click " + popup + "/okButton", "wait 3");
            Assert.Equal("Login", Game.Scene);
            Game.Do("type Canvas/loginIdField delete@mail.example", "type Canvas/loginPasswordField " + Password, "click Canvas/LoginButton", "wait 3");
            // The deleted account's credentials are refused like a wrong password.
            Assert.Equal("Login error. Please try again.", TakePopup());
            Assert.Equal("Login", Game.Scene);
        }

        [Fact]
        public void GuestRegistersFromTheAccountTab()
        {
            StartOnLogin();
            // Confirm guest, close the reward, accept the download and close the finished popup,
            // ending on Name.
            Game.Do("click Canvas/guestButton", "click " + Popup + "/okButton", "wait 3", "click " + Popup + "/okButton", "wait 3",
                "click " + Popup + "/okButton", "wait 5", "click " + Popup + "/okButton", "wait 3");
            SetUpPlayer();
            Level.LoadScene(LEVELS.SETTING);
            const string tab = "Canvas/accountTab";
            Game.Do("wait 2", "click Canvas/accountButton", "wait 1");
            // A guest has no change-email button, and the email text is not the account's own
            // address.
            Assert.Null(GameObject.Find(tab + "/changeEmailButton"));
            Assert.NotEqual(Cloud.Manager.Player.User.Email, Game.Text(tab + "/emailText"));
            Game.Do("click " + tab + "/registerButton",
                "type " + tab + "/registerContainer/registerEmailField member@mail.example",
                "type " + tab + "/registerContainer/registerPasswordField " + Password,
                "type " + tab + "/registerContainer/registerRetypePasswordField " + Password,
                "toggle " + tab + "/registerContainer/registerAgreeCheckbox",
                "click " + tab + "/registerContainer/RegisterSubmitButton", "wait 2");
            // Registering from the tab turns the guest into a member: the tab then shows the new
            // email and swaps the register button for change-email.
            Assert.Equal(Translation.Get("register.success"), TakePopup());
            Assert.Equal("member@mail.example", Game.Text(tab + "/emailText"));
            Assert.NotNull(GameObject.Find(tab + "/changeEmailButton"));
            Assert.Null(GameObject.Find(tab + "/registerButton"));
            Assert.Empty(Game.Exceptions);
        }

        [Fact]
        public void StorePurchasesEndUnpaidAndChangeNothing()
        {
            RegisterAndLogIn("store@mail.example");
            const string store = "Canvas/StoreWindow(Clone)";
            UserInterface.ShowStoreWindow();
            Game.Do("wait 1");
            // The store window is not up yet while the contact popup shows; TakePopup closes that
            // popup so the window is there for the clicks below.
            Assert.Null(GameObject.Find(store));
            Assert.Equal(Translation.Get("help.store.contact"), TakePopup());
            Game.Do("click " + store + "/tabControlModule/hourglassTab/thirtyHourglassesButton");
            // The thirty-hourglass purchase fails with general.faild.
            Assert.Equal(Translation.Get("general.faild"), TakePopup());
            Game.Do("click " + store + "/tabControlModule/hourglassTab/oneHourglassButton", "click " + Popup + "/okButton", "wait 1");
            // Buying one hourglass asks first; after OK it is refused for lack of hearts.
            Assert.Equal(Translation.Get("general.insufficient_hearts"), TakePopup());
            Game.Do("click " + store + "/tabControlModule/callingCardButton", "click " + store + "/tabControlModule/callingCardTab/zenButton",
                "click " + store + "/tabControlModule/callingCardTab/buyButton");
            Assert.Equal(Translation.Get("general.faild"), TakePopup());
            // After all three refusals the reward of 30 hourglasses is untouched and Zen's calling
            // card is still locked.
            Assert.Equal(30, Cloud.Manager.Player.User.Hourglass);
            Assert.False(Cloud.Manager.Player.HasUnlockedCallingCardByNpc(NAMES.ZEN, false));
            Game.Do("click " + store + "/closeButton");
            Assert.Null(GameObject.Find(store));
            Assert.Empty(Game.Exceptions);
        }
    }
}

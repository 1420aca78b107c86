// The start program's stand-in for the start, login and settings scene files and the store window
// prefab: what each of these holds beside its board's own fields (see Setup.cs).
using System.Collections.Generic;
using System.Linq;
using UnityEngine.StandIn;

namespace Host
{
    public static partial class Setup
    {
        static void StartScenes(Dictionary<string, ObjectSpec[]> scenes)
        {
            scenes["Title"] = new[] { Button("StartButton", "StartClick"), Button("SettingButton", "LoadSetting"), Button("TwitterButton", "LoadTwitterNotice") };
            scenes["Login"] = new[]
                {
                    O("loginIdField", Ui + "InputField"), O("loginPasswordField", Ui + "InputField"),
                    Button("LoginButton", "LoginSubmit"), Button("RegisterButton", "ShowRegisterForm"),
                    Button("HelpButton", "LoadHelpPopup"), Button("twitterButton", "ShowTwitter"),
                    O("registerContainer").Inactive().Add(
                        O("registerEmailField", Ui + "InputField"), O("registerPasswordField", Ui + "InputField"),
                        O("registerRetypePasswordField", Ui + "InputField"),
                        O("registerAgreeCheckbox", Ui + "Toggle"), Button("RegisterSubmitButton", "RegisterSubmit"),
                        Button("registerCloseButton"), Button("registerViewTermsButton"),
                        O("registerTermsContainer").Inactive().Add(O("registerTermsContentText", Ui + "Text"))),
                };
            // The check and delete buttons show only after the player declines a download.
            scenes["LoadAsset"] = new[]
                {
                    O("loadingView").Add(
                        O("envelpe", Ui + "Image"),
                        O("loadingView_updateCheckButton", Ui + "Button", Ui + "Image").Inactive().Add(O("checkUpdate", Ui + "Text")),
                        O("loadingView_deleteBundlesButton", Ui + "Button", Ui + "Image").Inactive().Add(O("deleteAllData", Ui + "Text")),
                        O("statusBar").Inactive().Add(O("percentageBar", Ui + "Image"), O("prograsValue", Ui + "Text"))),
                };
            scenes["Name"] = new[] { O("nameInput", Ui + "InputField"), Button("SaveButton", "SaveName") };
            scenes["TimeZone"] = new[] { Button("SaveButton", "SaveTimeZone") };
            scenes["ModeSelect"] = new[]
                {
                    Button("StoryButton", "LoadStorySelect"), Button("LoadButton", "LoadSaveDataScene"),
                    Button("afterEndingButton", "LoadAfterEnding").Set("interactable", false),
                    Button("extraButton", "LoadExtra").Set("interactable", false),
                    O("audioSource", "UnityEngine.AudioSource"),
                };
            scenes["Setting"] = new[] { Panel(), Tray(), ProfileTab(), PushTab(), AccountTab() };
        }

        /// <summary>
        /// The VIP badge shows only for VIP members; the super-sonic badge is active, since its label
        /// is looked up before the code shows it. The preview of the image popup is the photo picker's too.
        /// </summary>
        static ObjectSpec ProfileTab()
        {
            return O("profileTab", "Mystic.Setting.Tabular.ProfileTab").Add(
                O("isVip", Ui + "Image").Inactive(),
                O("isSuperSonic", Ui + "Image").Add(O("Label", Ui + "Text")),
                InputPopup("nameInputPopup", "Mystic.Component.InputPopup", "inputField"),
                O("imageChangePopup").Inactive().Add(
                    O("previewImage", Ui + "Image").Alias("uiPreviewImage"),
                    Button("defaultImageButton"), Button("getPhotoImageButton"), Button("confirmButton")));
        }

        /// <summary>Each switch and sound list plays the tab's sound; a sound list is one of the tab's scroll areas (0 message, 1 email, 2 phone).</summary>
        static ObjectSpec PushTab()
        {
            return O("pushTab", "Mystic.Setting.Tabular.PushTab").Add(
                SlideToggle("messageSlideToggle"), SlideToggle("emailSlideToggle"), SlideToggle("chatroomSlideToggle"),
                SoundDropdown("messageSoundDropdown", 0), SoundDropdown("emailSoundDropdown", 1), SoundDropdown("phoneSoundDropdown", 2),
                Button("EmptySpace", "TouchEmptySpace"));
        }

        static ObjectSpec SlideToggle(string name)
        {
            return O(name, "Mystic.Setting.Component.SlideToggle").Add(Button("button", "ToggleButton"), O("offImage", Ui + "Image"), O("onImage", Ui + "Image"));
        }

        static ObjectSpec SoundDropdown(string name, int index)
        {
            return O(name, "Mystic.Setting.Component.Dropdown").Add(
                Button("mainButton", "DropdownButton"),
                O("scrollRect", Ui + "ScrollRect").Alias("ScrollRect[" + index + "]").Inactive().Add(
                    O("scrollContent", Ui + "VerticalLayoutGroup").Alias("ScrollContent[" + index + "]")));
        }

        /// <summary>Only a guest sees the register button; the register form scrolls its terms.</summary>
        static ObjectSpec AccountTab()
        {
            const string Component = "Mystic.Setting.Component.";
            return O("accountTab", "Mystic.Setting.Tabular.AccountTab").Add(
                O("registerButton", Ui + "Button", Ui + "Image").Inactive().Add(O("registerButtonText", Ui + "Text")),
                InputPopup("emailInputPopup", Component + "EmailInputPopup", "passwordInputField", "emailInputField"),
                InputPopup("passwordInputPopup", Component + "PasswordInputPopup", "oldPasswordInputField", "newPasswordInputField", "confirmNewPasswordInputField"),
                InputPopup("deleteAccountPopup", Component + "DeleteAccountPopup", "passwordInputField", "confirmPasswordInputField"),
                O("registerContainer").Inactive().Add(
                    O("registerEmailField", Ui + "InputField"), O("registerPasswordField", Ui + "InputField"),
                    O("registerRetypePasswordField", Ui + "InputField"),
                    O("registerAgreeCheckbox", Ui + "Toggle"), Button("RegisterSubmitButton", "RegisterSubmit"),
                    Button("registerCloseButton"), Button("registerViewTermsButton"),
                    O("scrollRect", Ui + "ScrollRect").Add(O("scrollContent").Add(
                        O("registerTermsContainer").Inactive().Add(O("registerTermsContentText", Ui + "Text"))))));
        }

        /// <summary>A popup of the scene with its input fields and its own close and OK buttons.</summary>
        static ObjectSpec InputPopup(string name, string type, params string[] fields)
        {
            return O(name, type).Add(fields.Select(field => O(field, Ui + "InputField"))
                .Concat(new[] { Button("closeButton"), Button("okButton") }).ToArray());
        }

        /// <summary>The store window: each tab button has its selected and unselected looks.</summary>
        static ObjectSpec StoreWindow()
        {
            return O("StoreWindow", "Mystic.Store.StoreWindow").Add(
                O("tabControlModule", "Mystic.Store.TabControlModule").Length("hourglassSprites", 2).Length("callingCardSprites", 2));
        }
    }
}

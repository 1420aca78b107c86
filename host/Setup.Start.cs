// The start program's stand-in for the start, login and settings scene files: what each of these scenes holds beside its
// board's own fields (see Setup.cs).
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
            scenes["Name"] = new[] { O("nameInput", Ui + "InputField"), Button("SaveButton", "SaveName") };
            scenes["TimeZone"] = new[] { Button("SaveButton", "SaveTimeZone") };
            scenes["ModeSelect"] = new[]
                {
                    Button("StoryButton", "LoadStorySelect"), Button("LoadButton", "LoadSaveDataScene"),
                    Button("afterEndingButton", "LoadAfterEnding").Set("interactable", false),
                    Button("extraButton", "LoadExtra").Set("interactable", false),
                    O("audioSource", "UnityEngine.AudioSource"),
                };
            scenes["Setting"] = new[]
                {
                    Panel(), Tray(),
                    O("profileTab", "Mystic.Setting.Tabular.ProfileTab").Add(O("isSuperSonic", Ui + "Toggle").Add(O("Label", Ui + "Text"))),
                    O("pushTab", "Mystic.Setting.Tabular.PushTab").Add(
                        Button("ToggleButton", "ToggleButton"), Button("DropdownButton", "DropdownButton"), Button("EmptySpace", "TouchEmptySpace"),
                        Dropdown("messageSoundDropdown"), Dropdown("phoneSoundDropdown"), Dropdown("emailSoundDropdown")),
                    O("accountTab", "Mystic.Setting.Tabular.AccountTab").Add(Button("RegisterSubmitButton", "RegisterSubmit")),
                };
        }
    }
}

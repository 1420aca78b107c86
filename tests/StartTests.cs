using System.Linq;
using Xunit;

namespace Mystic.Tests
{
    public class StartTests
    {
        /// <summary>Issue 6: the start runs from Splash through registering and logging in to ModeSelect.</summary>
        [Fact]
        public void FromSplashThroughLoginToModeSelect()
        {
            Game.Start("Splash");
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
            Assert.Equal("+30", Game.Text("Canvas/ModalPopup(Clone)/hourglassAmountText"));
            Game.Do("click Canvas/ModalPopup(Clone)/okButton",
                "type Canvas/loginIdField walk@mail.example",
                "type Canvas/loginPasswordField secret123",
                "click Canvas/LoginButton", "wait 5");
            Assert.Equal("LoadAsset", Game.Scene);
            Game.Do("click Canvas/ModalPopup(Clone)/okButton", "wait 5", "click Canvas/ModalPopup(Clone)/okButton", "wait 3");
            Assert.Equal("Name", Game.Scene);
            Game.Do("type Canvas/nameInput Tester", "click Canvas/SaveButton", "click Canvas/ModalPopup(Clone)/okButton", "wait 2");
            Assert.Equal("TimeZone", Game.Scene);
            Game.Do("click Canvas/SaveButton", "wait 2");
            Assert.Equal("ProfilePhoto", Game.Scene);
            Game.Do("click Canvas/generalImageButton", "click Canvas/confirmButton", "wait 2");
            Assert.Equal("ModeSelect", Game.Scene);
            Assert.Empty(Game.Exceptions);
        }
    }
}

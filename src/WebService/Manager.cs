/*
 * Wraps each account and login request in a coroutine that posts a form with WWW, waits for it,
 * and turns the reply into popups, queued callbacks or a scene load. Login, autologin and guest
 * login all hand a successful reply to LoginContinue, which reads the JSON code, ban flag and
 * update flag. Banned logins go through AntibanArbiter to either UnbanAccount or
 * UnbanAndResetSaveState. BanAccount, UnbanAccount and UnbanAndResetSaveState retry by calling
 * themselves after a two-second wait, and all three share the BackgroundBanAttempts counter to cap
 * the retries. Passwords are sent as the cipher's IV, a semicolon, then the ciphertext.
 */
using UnityEngine;
using System;
using System.Collections;

using DG.Tweening;

using Mystic.Threading;
using Mystic.Control;
using Mystic.Cloud;
using Mystic.Cloud.SubManager;
using Mystic.Config;
using Mystic.Component;
using Mystic.Qrypt;
using SimpleJSON;
using Mystic.Localization;

namespace Mystic.WebService
{
    /// <summary>
    /// Provides an interface for requesting server jobs.
    /// </summary>
    public class Manager : MonoBehaviour
    {
        #region Static Properties
        /// <summary>
        /// Retry counter shared by BanAccount, UnbanAccount and UnbanAndResetSaveState. A call with
        /// firstAttempt set resets it to 0, each failed try adds one, and once it exceeds 3 it is
        /// reset and the coroutine stops. Starting from 0, requests go out at counts 0, 1, 2 and 3,
        /// so at most four are sent. A call without firstAttempt continues from whatever value an
        /// earlier chain left behind.
        /// </summary>
        private static Int32 BackgroundBanAttempts
        {
            get;
            set;
        }
        #endregion

        #region AUTHENTICATION
        /// <summary>
        /// Logs in with email and password. Any reply without a transport error is passed to
        /// LoginContinue whatever its code, so code handling lives there.
        /// </summary>
        public static IEnumerator PostLogin(string email, string password, string lang)
        {
            Qryptor qryptor = new Qryptor();
			WWWForm form = new WWWForm();

            // IV is read after Encrypt and placed before the ciphertext with a semicolon, giving
            // the server an "iv;ciphertext" value it can split.
            string encryptedPassword = qryptor.Encrypt(password);
            encryptedPassword = qryptor.IV + ";" + encryptedPassword;

            form.AddField("email", email);
            form.AddField("password", encryptedPassword);
            form.AddField("lang", lang);
			form.AddField("device_os", Constants.DEVICE.OS);
			form.AddField("version", Constants.DEVICE.VERSION);

            WWW w = new WWW(Constants.WEB_SERVICE.LOGIN, form);
            // The loading view is looked up before the yield, so the one dismissed on error is the
            // view shown when the request started.
            SoftLoadingView loadingView = UserInterface.GetShownSoftLoadingView();
            yield return w;

            if (!String.IsNullOrEmpty(w.error))
			{
				UserInterface.ShowPopup(w.error);
                if (loadingView != null)
                    loadingView.Oblirerate();
			}
			else
			{
                LoginContinue(email, w.text);
			}
        }

        /// <summary>
        /// Logs in with a stored session id instead of a password, then continues through
        /// LoginContinue.
        /// </summary>
        public static IEnumerator PostAutologin(string email, string sessionId, string lang)
        {
            WWWForm form = new WWWForm();

            form.AddField("email", email);
            form.AddField("session_id", sessionId);
            form.AddField("lang", lang);
			form.AddField("device_os", Constants.DEVICE.OS);
			form.AddField("version", Constants.DEVICE.VERSION);

            WWW w = new WWW(Constants.WEB_SERVICE.AUTOLOGIN, form);
            SoftLoadingView loadingView = UserInterface.GetShownSoftLoadingView();
            yield return w;

            if (!String.IsNullOrEmpty(w.error))
            {
                UserInterface.ShowPopup(w.error);
                if (loadingView != null)
                    loadingView.Oblirerate();
            }
            else
            {
                // Emails that contain the guest marker get a confirmation popup first. Accepting
                // continues the login, and the other button only dismisses the loading view.
                if (email.Contains("bellato.guest"))
                {
                    // Every period in the translated warning becomes a period plus a newline, so
                    // each sentence sits on its own line.
                    UserInterface.ShowPopup(Translation.Get("login.play_guest_warning").Replace(".", ".\n"), delegate ()
                    {
                        LoginContinue(email, w.text);
                    }, delegate ()
                    {
                        loadingView.Oblirerate();
                    });
                }
                else
                {
                    LoginContinue(email, w.text);
                }
            }
        }

        /// <summary>
        /// Guest login that registers the guest when needed. A valid code stores the session and
        /// continues, and a ban code shows the ban message. Any other code registers the account as
        /// a guest and, once that succeeds, runs this coroutine again.
        /// </summary>
        public static IEnumerator PostGuestLogin(string email, string password, string lang)
        {
            Qryptor qryptor = new Qryptor();
            WWWForm form = new WWWForm();

            string encryptedPassword = qryptor.Encrypt(password);
            encryptedPassword = qryptor.IV + ";" + encryptedPassword;

            form.AddField("email", email);
            form.AddField("password", encryptedPassword);
            form.AddField("lang", lang);
			form.AddField("device_os", Constants.DEVICE.OS);
			form.AddField("version", Constants.DEVICE.VERSION);

            WWW w = new WWW(Constants.WEB_SERVICE.LOGIN, form);
            yield return w;

            if (!String.IsNullOrEmpty(w.error))
            {
                UserInterface.ShowPopup(w.error);
                // Unlike PostLogin, the loading view is looked up only after the request fails, so
                // it is whichever view is shown at that moment.
                SoftLoadingView loadingView = UserInterface.GetShownSoftLoadingView();
                if (loadingView != null)
                    loadingView.Oblirerate();
            }
            else
            {
                JSONNode data = JSON.Parse(w.text);
                Int32 code = data["code"].AsInt;
                String sessionId = data["session_id"].Value;

                if (code == Constants.WEB_SERVICE.CODE.AUTH.LOGIN.VALID)
                {
                    // The session is written here and written again inside LoginContinue when the
                    // code is valid.
                    SessionArbiter.WriteData(email, sessionId);
                    LoginContinue(email, w.text);
                }
                else if (code == Constants.WEB_SERVICE.CODE.AUTH.LOGIN.BAN_USER)
                {
                    String cautionMsg = "고객님의 계정에서 불법적이거나 수상한 게임활동이 감지되었기 때문에 엑세스가 차단되었습니다. 사실이 아니라면 help@support.example으로 이메일을 보내주세요.\n\n[참고]불법적인 웹사이트에서 게임을 다운로드 받거나 배포했을 때 영구히 기기에서 사용이 정지되거나 한국 저작권 법에 의해 처벌될 수 있습니다.";
                    SoftLoadingView loadingView = UserInterface.GetShownSoftLoadingView();

                    // The Korean message is the default and is replaced only when the language is
                    // exactly the English locale constant.
                    if (Locality.GetLanguage() == Constants.LOCALE.ENGLISH)
                    {
                        cautionMsg = "Your account has been banned because a abusive behavior has been detected from your account. Please contact us at help@support.example if you believe that you have been wrongfully banned.\n\n[Note] Playing/Distributing games from unauthorized sources will lead to your device being banned and possible legal action due to Korea's Copyright Laws and applicable laws from your country of residence.";
                    }

                    UserInterface.ShowPopup(cautionMsg);
                    if (loadingView != null)
                        loadingView.Oblirerate();
                }
                else
                {
                    // Shows a new loading view for the registration step, since the guest-login
                    // loading view is not dismissed on this path.
                    UserInterface.ShowAndGetSoftLoadingView(Translation.Get("login.play_guest_create"));

                    MainThread.EnqueueCoroutine(
                        Manager.PostRegister(
                            email,
                            password,
                            Locality.GetLanguage(),
							isGuest: 1,
							success: delegate ()
							{
                                // The retry uses the device's unique identifier plus the guest
                                // qualifier and a fixed password, not the email and password this
                                // call received.
                                MainThread.EnqueueCoroutine(
                                    Manager.PostGuestLogin(
                                        SystemInfo.deviceUniqueIdentifier + Constants.DEVICE.GUEST_QUALIFIER,
                                        "00000000",
                                        Locality.GetLanguage()
                                    )
                                );
							}
                        )
                    );
                }
            }
        }
        #endregion

        #region REGISTER
        /// <summary>
        /// Registers an account, with isGuest sent as an integer field. On the valid code it shows
        /// the join reward popup and only then queues success. Codes above the valid code map to a
        /// per-code translation, and lower codes get a generic error.
        /// </summary>
        public static IEnumerator PostRegister(string email, string password, string lang, Int32 isGuest, Action success = null)
        {
            Qryptor qryptor = new Qryptor();
			WWWForm form = new WWWForm();

            string encryptedPassword = qryptor.Encrypt(password);
            encryptedPassword = qryptor.IV + ";" + encryptedPassword;

            form.AddField("email", email);
            form.AddField("password", encryptedPassword);
            form.AddField("lang", lang);
			form.AddField("device_os", Constants.DEVICE.OS);
			form.AddField("version", Constants.DEVICE.VERSION);
			form.AddField("is_guest", isGuest);

            WWW w = new WWW(Constants.WEB_SERVICE.REGISTER, form);
			yield return w;

            if (!String.IsNullOrEmpty(w.error))
			{
				UserInterface.ShowPopup(w.error);
			}
			else
			{
                JSONNode data = JSON.Parse(w.text);

                Int32 code = data["code"].AsInt;
                // fhg is read from the reply and only decides whether an extra popup is chained
                // before success runs.
                Int32 fhg = data["fhg"].AsInt;

				if (code == Constants.WEB_SERVICE.CODE.AUTH.REGISTER.VALID)
				{
                    UserInterface.ShowPopup(Translation.Get("gift.join_reward"), delegate ()
                    {
                        // When fhg is above 800, a second popup with its own amount is shown and
                        // success runs from that popup's callback. Otherwise success runs right
                        // after the join popup.
                        if (fhg > 800)
                        {
                            UserInterface.ShowPopup("Thank you for waiting patiently for the iOS release. Here is your reward for the long delay.", delegate ()
                            {
                                MainThread.EnqueueAction(success);
                            }, null, 850, true, true, true);
                        }
                        else
                        {
                            MainThread.EnqueueAction(success);
                        }
                    }, null, Constants.REWARD.JOIN, true, true, true);
				}
                else if (code > Constants.WEB_SERVICE.CODE.AUTH.REGISTER.VALID)
				{
					// The translation key is built from the code, so a returned 7, if above the
					// valid code, looks up "register.code.7".
					UserInterface.ShowPopup(Translation.Get("register.code." + Convert.ToString(code)));
				}
				else
				{
					UserInterface.ShowPopup(Translation.Get("register.error"));
				}
			}
        }

        /// <summary>
        /// Converts a guest account to a normal one by sending the old and new credentials. An
        /// invalid-login code and any other code call failAction through the main-thread queue.
        /// Success calls successAction directly and checks it for null first.
        /// </summary>
        public static IEnumerator PostGuestRegister(string email, string password, string newEmail, string newPassword, Action successAction = null, Action failAction = null)
        {
            Qryptor qryptor = new Qryptor();
            WWWForm form = new WWWForm();

            string encryptedPassword = qryptor.Encrypt(password);
            encryptedPassword = qryptor.IV + ";" + encryptedPassword;

            // The same cipher object encrypts both passwords. Each IV is read right after its own
            // Encrypt call, so each ciphertext carries the IV value current at that moment.
            string encryptedNewPassword = qryptor.Encrypt(newPassword);
            encryptedNewPassword = qryptor.IV + ";" + encryptedNewPassword;

            form.AddField("email", email);
            form.AddField("password", encryptedPassword);
            form.AddField("new_email", newEmail);
            form.AddField("new_password", encryptedNewPassword);

            WWW w = new WWW(Constants.WEB_SERVICE.ACCOUNT_GUEST_UPDATE, form);
            yield return w;

            if (!String.IsNullOrEmpty(w.error))
            {
                UserInterface.ShowPopup(w.error);
                MainThread.EnqueueAction(failAction);
            }
            else
            {
                JSONNode data = JSON.Parse(w.text);

                Int32 code = data["code"].AsInt;

                if (code == Constants.WEB_SERVICE.CODE.AUTH.LOGIN.INVALID)
                {
                    UserInterface.ShowPopup("Login error. Please try again.");
                    MainThread.EnqueueAction(failAction);
                }
                else if (code == Constants.WEB_SERVICE.CODE.AUTH.REGISTER.VALID)
                {
                    if (successAction != null)
                        successAction();
                }
                else
                {
                    UserInterface.ShowPopup(Translation.Get("register.code." + Convert.ToString(code)));
                    MainThread.EnqueueAction(failAction);
                }
            }
            // Yields once more after handling the reply, so the coroutine finishes one frame
            // later.
            yield return null;
        }

        /// <summary>
        /// Changes the account email after checking the password. Results map the same way as the
        /// other account calls: invalid login, the valid register code, or a per-code translated
        /// error.
        /// </summary>
        public static IEnumerator PostEmailUpdate(string email, string newEmail, string password, Action successAction = null, Action failAction = null)
        {
            Qryptor qryptor = new Qryptor();
            WWWForm form = new WWWForm();

            string encryptedPassword = qryptor.Encrypt(password);
            encryptedPassword = qryptor.IV + ";" + encryptedPassword;

            form.AddField("email", email);
            form.AddField("new_email", newEmail);
            form.AddField("password", encryptedPassword);

            WWW w = new WWW(Constants.WEB_SERVICE.ACCOUNT_EMAIL_UPDATE, form);
            yield return w;

            if (!String.IsNullOrEmpty(w.error))
            {
                UserInterface.ShowPopup(w.error);
                MainThread.EnqueueAction(failAction);
            }
            else
            {
                JSONNode data = JSON.Parse(w.text);

                Int32 code = data["code"].AsInt;

                if (code == Constants.WEB_SERVICE.CODE.AUTH.LOGIN.INVALID)
                {
                    UserInterface.ShowPopup("Login error. Please try again.");
                    MainThread.EnqueueAction(failAction);
                }
                else if (code == Constants.WEB_SERVICE.CODE.AUTH.REGISTER.VALID)
                {
                    MainThread.EnqueueAction(successAction);
                }
                else
                {
                    UserInterface.ShowPopup(Translation.Get("register.code." + Convert.ToString(code)));
                    MainThread.EnqueueAction(failAction);
                }
            }
        }

        /// <summary>
        /// Asks the server to handle a forgotten password for the email. It shows its own loading
        /// view and closes it in both branches before any callback is queued.
        /// </summary>
        public static IEnumerator PostPasswordForgot(string email, Action successAction = null, Action failAction = null)
        {
            WWWForm form = new WWWForm();
            form.AddField("email", email);
            SoftLoadingView loadingView = UserInterface.ShowAndGetSoftLoadingView(Translation.Get("general.processing"));

            WWW w = new WWW(Constants.WEB_SERVICE.ACCOUNT_PASSWORD_FORGOT, form);
            yield return w;

            if (!String.IsNullOrEmpty(w.error))
            {
                loadingView.CloseDown();
                UserInterface.ShowPopup(w.error);
                MainThread.EnqueueAction(failAction);
            }
            else
            {
                JSONNode data = JSON.Parse(w.text);

                Int32 code = data["code"].AsInt;

                loadingView.CloseDown();
                // Success here is judged against the login valid code, while the other account
                // calls compare against the register valid code.
                if (code == Constants.WEB_SERVICE.CODE.AUTH.LOGIN.VALID)
                {
                    MainThread.EnqueueAction(successAction);
                }
                else
                {
                    MainThread.EnqueueAction(failAction);
                }
            }
        }

        /// <summary>
        /// Changes the password. The current and new passwords are each encrypted and each prefixed
        /// with its IV. The invalid-login popup text differs from the other calls by a "(2)"
        /// suffix.
        /// </summary>
        public static IEnumerator PostPasswordUpdate(string email, string password, string newPassword, Action successAction = null, Action failAction = null)
        {
            Qryptor qryptor = new Qryptor();
            WWWForm form = new WWWForm();

            string encryptedPassword = qryptor.Encrypt(password);
            encryptedPassword = qryptor.IV + ";" + encryptedPassword;

            string encryptedNewPassword = qryptor.Encrypt(newPassword);
            encryptedNewPassword = qryptor.IV + ";" + encryptedNewPassword;

            form.AddField("email", email);
            form.AddField("password", encryptedPassword);
            form.AddField("new_password", encryptedNewPassword);

            WWW w = new WWW(Constants.WEB_SERVICE.ACCOUNT_PASSWORD_UPDATE, form);
            yield return w;

            if (!String.IsNullOrEmpty(w.error))
            {
                UserInterface.ShowPopup(w.error);
                MainThread.EnqueueAction(failAction);
            }
            else
            {
                JSONNode data = JSON.Parse(w.text);

                Int32 code = data["code"].AsInt;

                if (code == Constants.WEB_SERVICE.CODE.AUTH.LOGIN.INVALID)
                {
                    UserInterface.ShowPopup("Login error. Please try again(2).");
                    MainThread.EnqueueAction(failAction);
                }
                else if (code == Constants.WEB_SERVICE.CODE.AUTH.REGISTER.VALID)
                {
                    MainThread.EnqueueAction(successAction);
                }
                else
                {
                    UserInterface.ShowPopup(Translation.Get("register.code." + Convert.ToString(code)));
                    MainThread.EnqueueAction(failAction);
                }
            }
        }

        /// <summary>
        /// Deletes the account after checking the password, with the same result mapping as the
        /// other account calls.
        /// </summary>
        public static IEnumerator PostDeleteAccount(string email, string password, Action successAction = null, Action failAction = null)
        {
            Qryptor qryptor = new Qryptor();
            WWWForm form = new WWWForm();

            string encryptedPassword = qryptor.Encrypt(password);
            encryptedPassword = qryptor.IV + ";" + encryptedPassword;

            form.AddField("email", email);
            form.AddField("password", encryptedPassword);

            WWW w = new WWW(Constants.WEB_SERVICE.ACCOUNT_DELETE, form);
            yield return w;

            if (!String.IsNullOrEmpty(w.error))
            {
                UserInterface.ShowPopup(w.error);
                MainThread.EnqueueAction(failAction);
            }
            else
            {
                JSONNode data = JSON.Parse(w.text);
                Int32 code = data["code"].AsInt;

                if (code == Constants.WEB_SERVICE.CODE.AUTH.LOGIN.INVALID)
                {
                    UserInterface.ShowPopup("Login error. Please try again.");
                    MainThread.EnqueueAction(failAction);
                }
                else if (code == Constants.WEB_SERVICE.CODE.AUTH.REGISTER.VALID)
                {
                    MainThread.EnqueueAction(successAction);
                }
                else
                {
                    UserInterface.ShowPopup(Translation.Get("register.code." + Convert.ToString(code)));
                    MainThread.EnqueueAction(failAction);
                }
            }
        }
        #endregion

        #region INFO
        /// <summary>
        /// Fetches the server's UTC time. The callback gets the parsed utc_now on success and null
        /// on a transport error. It is called directly inside the coroutine, not queued on the main
        /// thread.
        /// </summary>
        public static IEnumerator GetServerTime(Action<Double?> successAction)
        {
            WWW w = new WWW(Constants.WEB_SERVICE.INFO.TIME);
            yield return w;

            if (String.IsNullOrEmpty(w.error))
            {
                JSONNode data = JSON.Parse(w.text);
                Double utcNow = data["utc_now"].AsDouble;

                successAction(utcNow);
            }
            else
            {
                successAction(null);
            }
        }

        /// <summary>
        /// Reports the current user and session to the ban endpoint. It retries after two seconds
        /// on a transport error or any code other than the register valid code, within the
        /// BackgroundBanAttempts limit. When that limit is hit it stops without ever calling
        /// successAction.
        /// </summary>
        public static IEnumerator BanAccount(Action successAction, Boolean firstAttempt = false)
        {
            if (firstAttempt)
            {
                Manager.BackgroundBanAttempts = 0;
            }

            if (Manager.BackgroundBanAttempts > 3)
            {
                Manager.BackgroundBanAttempts = 0;
                yield break;
            }

            WWWForm form = new WWWForm();
            form.AddField("email", Cloud.Manager.Player.User.Email);
            form.AddField("session_id", SessionArbiter.SessionId);
            form.AddField("lang", Locality.GetLanguage());
            form.AddField("device_os", Constants.DEVICE.OS);
            form.AddField("version", Constants.DEVICE.VERSION);

            WWW w = new WWW(Constants.WEB_SERVICE.INFO.ACCOUNT_BAN, form);
            yield return w;

            if (!String.IsNullOrEmpty(w.error))
            {
                Manager.BackgroundBanAttempts++;
                yield return new WaitForSeconds(2);
                // Yielding the nested coroutine makes this one wait until the retry chain has
                // finished.
                yield return Manager.BanAccount(successAction, false);
            }
            else
            {
                JSONNode data = JSON.Parse(w.text);
                Int32 code = data["code"].AsInt;

                if (code == Constants.WEB_SERVICE.CODE.AUTH.REGISTER.VALID)
                {
                    MainThread.EnqueueAction(successAction);
                }
                else
                {
                    Manager.BackgroundBanAttempts++;
                    yield return new WaitForSeconds(2);
                    yield return Manager.BanAccount(successAction, false);
                }
            }
        }
        #endregion

        #region Utility
        /// <summary>
        /// Reads every field of a login reply and picks one outcome in a fixed order. A banned
        /// account with a valid code goes to the improper-ban check before the update flag is
        /// looked at. Then comes the update notice, a normal login, the ban message, and a generic
        /// error. TimeCheckSystem.IsBan is set from the banned field on every reply, including
        /// failed ones.
        /// </summary>
        private static void LoginContinue(String email, String text)
        {
            JSONNode data = JSON.Parse(text);
            Int32 code = data["code"].AsInt;
            String userId = data["user_id"].Value;
            String token = data["token"].Value;
            String sessionId = data["session_id"].Value;
            Int32 reward = data["fhg"].AsInt;
            Int32 banned = data["banned"].AsInt;

            // unban_checked defaults to 0 when the reply leaves it out, so a missing field counts
            // as never checked.
            Int32 unbanChecked = 0;
            if (data["unban_checked"] != null)
            {
                unbanChecked = data["unban_checked"].AsInt;
            }

            Int32 update = data["update"].AsInt;

            SoftLoadingView loadingView = UserInterface.GetShownSoftLoadingView();

            TimeCheckSystem.IsBan = banned;

            // When the stored value equals this user's id, "_reboot" is appended once. For
            // example, a stored "42" becomes "42_reboot", and a later login as "42" no longer
            // matches, so the suffix is not added again.
            if (PlayerPrefs.HasKey(Constants.SETTING.PREFS.TRY_BUY_NEXT_DAY) && 
                userId == PlayerPrefs.GetString(Constants.SETTING.PREFS.TRY_BUY_NEXT_DAY))
            {
                PlayerPrefs.SetString(
                    Constants.SETTING.PREFS.TRY_BUY_NEXT_DAY,
                    PlayerPrefs.GetString(Constants.SETTING.PREFS.TRY_BUY_NEXT_DAY) + "_reboot"
                );
            }

            if (banned == 1 && code == Constants.WEB_SERVICE.CODE.AUTH.LOGIN.VALID)
            {
                Boolean mightEnableCompensation = false;
                // Compensation can be allowed only while unban_checked is below 2. So 0 or 1 gives
                // true and 2 or more gives false.
                mightEnableCompensation = unbanChecked < 2;

                // Both callbacks start an unban chain with firstAttempt set, which resets the
                // shared counter. The first callback uses UnbanAccount with compensation enabled.
                // The second uses UnbanAndResetSaveState, which sends compensation disabled and
                // deletes the cloud save slots.
                AntibanArbiter.CheckIfImproperBan(
                    userId,
                    token,
                    delegate (Cloud.Save.SaveState saveState)
                    {
                        MainThread.EnqueueCoroutine(Manager.UnbanAccount(userId, saveState, true));
                    },
                    mightEnableCompensation,
                    delegate (Cloud.Save.SaveState saveState)
                    {
                        MainThread.EnqueueCoroutine(Manager.UnbanAndResetSaveState(userId, saveState, true));
                    }
                );
            }
            else if (update == 1)
            {
                UserInterface.ShowUpdateNotice(Translation.Get("login.update_to_continue"));
                if (loadingView != null)
                    loadingView.Oblirerate();
            }
            else if (code == Constants.WEB_SERVICE.CODE.AUTH.LOGIN.VALID)
            {
                SessionArbiter.WriteData(email, sessionId);

                // The reward flag and amount are always overwritten, so a value from an earlier
                // login in the same run cannot carry over.
                if (reward > 0)
                {
                    Cloud.Manager.ShowRewardRecevied = true;
                    Cloud.Manager.Reward = reward;
                }
                else
                {
                    Cloud.Manager.ShowRewardRecevied = false;
                    Cloud.Manager.Reward = 0;
                }

                // The load-asset scene is loaded only from this callback, after the player object
                // has been created.
                Cloud.Manager.CreateNewPlayer(userId, token, delegate ()
                {
                    Level.LoadScene(Constants.LEVELS.LOAD_ASSET);
                });
            }
            else if (code == Constants.WEB_SERVICE.CODE.AUTH.LOGIN.BAN_USER)
            {
                String cautionMsg = "고객님의 계정에서 불법적이거나 수상한 게임활동이 감지되었기 때문에 엑세스가 차단되었습니다. 사실이 아니라면 help@support.example으로 이메일을 보내주세요.\n\n[참고]불법적인 웹사이트에서 게임을 다운로드 받거나 배포했을 때 영구히 기기에서 사용이 정지되거나 한국 저작권 법에 의해 처벌될 수 있습니다.";

                if (Locality.GetLanguage() == Constants.LOCALE.ENGLISH)
                {
                    cautionMsg = "Your account has been banned because a abusive behavior has been detected from your account. Please contact us at help@support.example if you believe that you have been wrongfully banned.\n\n[Note] Playing/Distributing games from unauthorized sources will lead to your device being banned and possible legal action due to Korea's Copyright Laws and applicable laws from your country of residence.";
                }

                UserInterface.ShowPopup(cautionMsg);
                if (loadingView != null)
                    loadingView.Oblirerate();
            }
            else
            {
                UserInterface.ShowPopup("Login error. Please try again.");
                if (loadingView != null)
                    loadingView.Oblirerate();
            }
        }

        /// <summary>
        /// Lifts a ban with compensation disabled, using the save state's last chatroom timestamp.
        /// On the valid code it deletes the save slots through SaveSaveStates and loads the
        /// load-asset scene once they are done. Its retries go through UnbanAccount.
        /// </summary>
        private static IEnumerator UnbanAndResetSaveState(String userId, Cloud.Save.SaveState saveState, Boolean firstAttempt = false)
        {
            // Show Loading View
            UserInterface.ShowAndGetSoftLoadingView(Translation.Get("general.processing"));

            if (firstAttempt)
            {
                Manager.BackgroundBanAttempts = 0;
            }

            if (Manager.BackgroundBanAttempts > 3)
            {
                Manager.BackgroundBanAttempts = 0;
                yield break;
            }

            // Form
            WWWForm form = new WWWForm();

            // Loading View
            SoftLoadingView loadingView = UserInterface.GetShownSoftLoadingView();

            // Add Info
            form.AddField("user_id", userId);

            form.AddField("last_timestamp", saveState.GetLastChatroomTimestamp());
            form.AddField("enabled_compensation", 0);

            WWW w = new WWW(Constants.WEB_SERVICE.INFO.ACCOUNT_UNBAN, form);

            yield return w;

            if (!String.IsNullOrEmpty(w.error))
            {
                Manager.BackgroundBanAttempts++;
                yield return new WaitForSeconds(2);
                yield return Manager.UnbanAccount(userId, saveState, false);
            }
            else
            {
                JSONNode data = JSON.Parse(w.text);
                Int32 code = data["code"].AsInt;

                if (code == Constants.WEB_SERVICE.CODE.AUTH.REGISTER.VALID)
                {
                    yield return Manager.SaveSaveStates(delegate ()
                    {
                        Level.LoadScene(Constants.LEVELS.LOAD_ASSET);
                    });
                }
                else
                {
                    Manager.BackgroundBanAttempts++;
                    yield return new WaitForSeconds(2);
                    yield return Manager.UnbanAccount(userId, saveState, false);
                }
            }
        }

        /// <summary>
        /// Starts an asynchronous delete for each slot index from 0 through SLOT_COUNT inclusive,
        /// which makes SLOT_COUNT + 1 requests. It then polls once a second until the success
        /// callbacks have counted to at least SLOT_COUNT. Delete failures are not counted, so the
        /// loop keeps waiting until enough deletes succeed. successAction runs directly once the
        /// wait ends.
        /// </summary>
        private static IEnumerator SaveSaveStates(Action successAction)
        {
            Int32 successCount = 0;

            for (Int32 i = 0; i <= Constants.SAVE_STATE.SLOT_COUNT; i++)
            {
                Cloud.Manager.Player.DeleteAsync<Cloud.Save.SaveState>(
                    Cloud.Manager.Player.User.ID + "_" + i,
                    delegate ()
                    {
                        successCount++;
                    },
                    null
                );
            }

            while (true)
            {
                if (successCount >= Constants.SAVE_STATE.SLOT_COUNT)
                {
                    break;
                }

                yield return new WaitForSeconds(1);
            }

            successAction();
        }

        /// <summary>
        /// Lifts a ban with compensation enabled. On the valid code it clears the chat timestamps,
        /// saves the state, and shows a notice carrying the compensation amount. After the notice
        /// it loads the load-asset scene, first running a time zone update when the stored zone
        /// differs. Other results retry within the shared attempt limit.
        /// </summary>
        private static IEnumerator UnbanAccount(String userId, Cloud.Save.SaveState saveState, Boolean firstAttempt = false)
        {
            // Show Loading View
            UserInterface.ShowAndGetSoftLoadingView(Translation.Get("loading.banned_accounts"));

            if (firstAttempt)
            {
                Manager.BackgroundBanAttempts = 0;
            }

            if (Manager.BackgroundBanAttempts > 3)
            {
                Manager.BackgroundBanAttempts = 0;
                yield break;
            }

            WWWForm form = new WWWForm();
            form.AddField("user_id", userId);
            form.AddField("last_timestamp", saveState.GetLastChatroomTimestamp());
            form.AddField("enabled_compensation", 1);

            WWW w = new WWW(Constants.WEB_SERVICE.INFO.ACCOUNT_UNBAN, form);
            yield return w;

            if (!String.IsNullOrEmpty(w.error))
            {
                Manager.BackgroundBanAttempts++;
                yield return new WaitForSeconds(2);
                yield return Manager.UnbanAccount(userId, saveState, false);
            }
            else
            {
                JSONNode data = JSON.Parse(w.text);
                Int32 code = data["code"].AsInt;
                Int32 compensation = data["compensation"].AsInt;

                if (code == Constants.WEB_SERVICE.CODE.AUTH.REGISTER.VALID)
                {
                    String unbanNotice = "Your ban has been lifted and we’ve added hourglasses to your account as a gesture of an apology. We deeply apologize for the inconvenience caused.  Thank you so much for your patience.";

                    // Unlike the ban message, English is the default here and Korean replaces it
                    // only for the Korean locale.
                    if (Locality.GetLanguage() == Constants.LOCALE.KOREAN)
                    {
                        unbanNotice = "데이터 확인 결과, 고객님의 계정의 정지가 해제되었습니다. 불편을 드려 대단히 죄송합니다. 시간에 따라 보상 모래시계가 추가되었으니 부디 데이터 복구에 사용해주세요.";
                    }

                    // The timestamps are cleared before saving, so the stored state no longer
                    // holds the chat timestamps that were sent in this request.
                    saveState.TryClearChatTimestamps();

                    Cloud.Manager.Player.MultiAttemptSaveAsync(
                        saveState,
                        delegate ()
                        {
                            UserInterface.ShowPopup(
                                unbanNotice,
                                delegate ()
                                {
                                    String rawDate = Cloud.Manager.Player.User.TZ;
                                    String tzOffset = TimeZone.Tracker.GetShortTimeZoneOffset();

                                    // A null stored zone skips the update. The update runs only
                                    // when a stored zone exists and differs from the device's
                                    // current short offset, and the scene loads after it
                                    // completes.
                                    if (rawDate != null && rawDate != tzOffset)
                                    {
                                        TimeCheckSystem.TryTimeZoneUpdate(delegate ()
                                        {
                                            Level.LoadScene(Constants.LEVELS.LOAD_ASSET);
                                        });
                                    }
                                    else
                                    {
                                        Level.LoadScene(Constants.LEVELS.LOAD_ASSET);
                                    }
                                },
                                null,
                                compensation,
                                true,
                                true,
                                true
                            );
                        }
                    );
                }
                else
                {
                    // The retry runs with firstAttempt false, so the counter keeps growing until
                    // the limit ends the chain.
                    Manager.BackgroundBanAttempts++;
                    yield return new WaitForSeconds(2);
                    yield return Manager.UnbanAccount(userId, saveState, false);
                }
            }
        }
        #endregion
    }
}

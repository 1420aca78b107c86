/*
 * Decides, after a cloud player is created, whether an account looks like it was banned for
 * cheating, and either lets it continue or offers a reset that lifts the ban. CheckIfImproperBan
 * loads the player, then combines two tests: save timestamps packed closely together and a script
 * history with no prologue or passed checkpoint. When both tests flag the account, or there is no
 * save, or retrying is not allowed, UnbanAndResetAllData shows a confirm popup that wipes progress
 * on acceptance. The static _canTryUnban flag is shared by the entry method and the timestamp
 * test, which may switch it on.
 */
using Mystic.Cloud.Save;
using Mystic.Cloud;
using Mystic.Config;
using Mystic.Component;
using Mystic.Control;
using Mystic.Localization;
using Mystic.Storage.Persistent;
using System.Collections.Generic;
using System;
using Arbiter = Mystic.Storage.Persistent.Arbiter;
using UnityEngine.Events;

namespace Mystic.WebService
{
	public class AntibanArbiter
	{
		/// <summary>
		/// Static and shared across calls. It is set from the caller's argument first, then may be
		/// raised to true inside HasBanValidTimestamps before the decision branch reads it.
		/// </summary>
		static bool _canTryUnban = false;

		//=========================================================================
		public static void CheckIfImproperBan(string userId, string token, Action<SaveState> unbanCallback, bool canTryUnban = false, Action<SaveState> resetCallback = null)
		{
			_canTryUnban = canTryUnban;

			Cloud.Manager.CreateNewPlayer(userId, token, new Action(()=> {
				SaveState currentSaveState = Cloud.Manager.Player.CurrentSaveState;

				if (currentSaveState != null)
				{
					// This must run before the branch below, because it can set _canTryUnban to
					// true and so route an unflagged account to unbanCallback.
					bool hasBanValidTimestamps = HasBanValidTimestamps(currentSaveState);
					bool hasBanValidScripts = HasBanValidScripts(Cloud.Manager.Player.Scripts);

					// 치팅으로 차단된 계정일 경우
					if (hasBanValidTimestamps && hasBanValidScripts)
					{
						UnbanAndResetAllData(currentSaveState, resetCallback);
					}
					else
					{
						// 정상계정이면 계속 진행
						if (_canTryUnban)
							unbanCallback(currentSaveState);
						else
							UnbanAndResetAllData(currentSaveState, resetCallback);
					}
				} 
				else // 세이브 정보가 없을 시
				{
					// The null save state is passed on and later reaches resetCallback unchanged.
					UnbanAndResetAllData(currentSaveState, resetCallback);
				}
			}));
		}

		//=========================================================================
		static void UnbanAndResetAllData(SaveState saveState, Action<SaveState> resetCallback)
		{
			// The loading view is captured before the popup so that declining can dismiss it.
			SoftLoadingView loadingView = UserInterface.GetShownSoftLoadingView();
			var popupMsg = "부정사용으로 정지된 계정으로 확인되었습니다. 패널티를 감수하고 정지를 해제하겠습니까?\n패널티 : 게임 세이브 데이터, 모래시계, 하트가 초기화 됩니다.";
			popupMsg += "\n\n<color=red><size=75%>* 부정 사용으로 정지되지 않았다면 help@studio.example으로 게임 로그인 이메일과 함께 이메일을 보내주시고, YES를 선택하지 마십시오.";

			// Any other language keeps the default message built above.
			if (Locality.GetLanguage() == Constants.LOCALE.ENGLISH)
			{
				popupMsg = "This account has been detected as being banned. Self-lift the ban with a penalty?\nPenalty : Reset save data, hourglasses and hearts.";
				popupMsg += "\n\n<color=red><size=75%>* If your account has been wrongfully banned, please contact help@studio.example and DO NOT select YES.";
			}

			UserInterface.ShowPopup(popupMsg,
				new UnityAction(delegate() {
					Loggly.LogNotice("notice.banned_account", string.Format("!== UnbanAccount. reset all data(hourglass  : {0} -> 0, heart : {1} -> 0) ==!", Cloud.Manager.Player.User.Hourglass, Cloud.Manager.Player.User.LTH));
					// These user fields are written and saved first. Local collections are only
					// cleared in the save's completion callback, so the cleared state is never
					// built before the server copy is reset.
					Cloud.Manager.Player.User.UBANC = -1;
					Cloud.Manager.Player.User.Hourglass = 0;
					Cloud.Manager.Player.User.LTH = 0;
					Cloud.Manager.Player.User.SaveS3KeyName = string.Empty;
					Cloud.Manager.Player.User.PreviousSaveS3KeyName = string.Empty;
					Cloud.Manager.Player.UserIsDirty = true;
					Cloud.Manager.Player.SaveIfDirty(delegate() { // Save
						// clear data
						Cloud.Manager.Player.Scripts.Clear();
						Cloud.Manager.Player.TextMessages.Clear();
						Cloud.Manager.Player.Emails.Clear();
						Cloud.Manager.Player.CallHistory.Clear();
						Cloud.Manager.Player.Heart = new Heart();
						// This builds a fresh starting save in place of the old one. resetCallback
						// still receives the original saveState argument, not this new one.
						Cloud.Manager.Player.CurrentSaveState = SaveState.MakeFor(Cloud.Manager.Player.User, 0, 1, Constants.ROUTES.COMMON_1, null, 0, "save data");
						Arbiter.DeleteAllData();
						if (resetCallback != null)
							resetCallback(saveState);
					}, null);
				}),
				new UnityAction(()=>{
					if (loadingView != null)
						loadingView.Oblirerate();
				}), -1, true, false, false);
		}

		//=========================================================================
		/// <summary>
		/// 3시간 내로 연속적으로 모두 세이브 진행 했을때는 true, 아니면 false 반환.(차단 계정 true)
		/// </summary>
		/// <returns><c>true</c>, if ban player valid timestamps was looksed, <c>false</c> otherwise.</returns>
		/// <param name="saveState">Save state.</param>
		static bool HasBanValidTimestamps(SaveState saveState)
		{
			// 3시간 이내
			var chatroomTimestamps = saveState.GetChatroomTimestamps ();
			var ctsTimestamps = saveState.GetCtsTimestamps ();
			var ctsChatroomIds = saveState.GetCtsChatroomIds ();
			bool isBanUser = false;

			if (chatroomTimestamps != null && chatroomTimestamps.Count > 2 && !chatroomTimestamps.Contains (0)) {
				int last = chatroomTimestamps [0];  //첫번째 항목은 가장 최근항목
				// Index 0 is the newest entry and index 2 the third newest. Lists of three or
				// fewer entries, or lists holding a zero, are ignored.
				int first = chatroomTimestamps [2];
				// 저장된 값이 첫번째보다 마지막 값이 큰 것이 정상 -> 
				if (first > last) {
					int gap = first - last;
					// Example: [100, 150, 200] gives a gap of 200 − 100 = 100, so the account is
					// flagged when BUFFER exceeds 100.
					isBanUser = gap < Constants.BAN.BUFFER;
				}
			}

			if (ctsTimestamps != null && ctsTimestamps.Count > 2 && !ctsTimestamps.Contains (0)) {
				int last = ctsTimestamps [0];  //첫번째 항목은 가장 최근항목
				int first = ctsTimestamps [2];
				// 저장된 값이 첫번째보다 마지막 값이 큰 것이 정상 -> 
				if (first > last) {
					int gap = first - last;
					// When this block is reached it overwrites the chatroom result, so the CTS
					// timestamps take precedence.
					isBanUser = gap < Constants.BAN.BUFFER;
				}
				int times = 0;
				for (var i = 0; i < ctsTimestamps.Count; i++) {
					for (var j = 0; j < ctsTimestamps.Count; j++) {
						// ctsChatroomIds is indexed with the timestamp count, so it needs at least
						// as many entries.
						if (ctsTimestamps [i] == ctsTimestamps [j])
							times++;
						if (ctsChatroomIds [i] == ctsChatroomIds [j])
							times++;
					}
					// Comparing i with itself always adds 2. A total above 2 therefore means
					// another entry shares this entry's timestamp or chatroom id, which clears the
					// flag and permits a retry.
					if (times > 2) {
						_canTryUnban = true;
						isBanUser = false;
					}
					times = 0;
				}
			}

			return isBanUser;
		}

		//=========================================================================
		static bool HasBanValidScripts(List<Mystic.Cloud.Save.Script> scripts)
		{
			var scriptsLength = scripts.Count;
			bool isBaned = true; //기본은 정지계정

			// The account is banned only if no eligible script passes ContainsBranchOrPrologue.
			if (scriptsLength >= 5) { //다섯개 이상의 스크립트부터 비교(프롤로그 제외, 프롤로그만 있는 사람이 전부 차단될 수 있음)
				int j = 0;
				// Forfeited scripts are skipped and index 0 is never examined here.
				for (int i = scriptsLength - 1; i > 0; i--) { //index0은 프롤로그이므로 제외
					Mystic.Cloud.Save.Script script = scripts[i];
					if (script.Forfeited) continue;
					if (ContainsBranchOrPrologue(script)) { //스크립트 안에 브렌치가 있을 시
						isBaned = false;
						break;
					}
					j++;
				}
			} else if(scriptsLength > 0) {
				// With 1 to 4 scripts, index 0 is included and forfeited scripts are also checked.
				for (int i = 0; i < scriptsLength; i++) {
                    Mystic.Cloud.Save.Script script = scripts[i];
					if (ContainsBranchOrPrologue(script)) { //스크립트 안에 브랜치가 있을 시
						isBaned = false;
						break;
					}
				}
			} else {
				// An empty script list is never flagged.
				isBaned = false;
			}

			return isBaned;
		}

        //=========================================================================
        static bool ContainsBranchOrPrologue(Mystic.Cloud.Save.Script script)
        {
            // Split('_')[0] keeps the text of PROLOGUE before its first underscore, or the whole
            // string if it has none. Both name checks ignore case.
            return (script.Name.Equals(Constants.SCRIPT.PROLOGUE.Split('_')[0], StringComparison.OrdinalIgnoreCase) || script.Name.Equals(Constants.SCRIPT.PROLOGUE_SHORT, StringComparison.OrdinalIgnoreCase) || script.HasPassedCheckpoint);
        }
    }
}

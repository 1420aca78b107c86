using Mystic.Cloud;
using Mystic.Cloud.Client;
using Mystic.ChatroomList;
using Mystic.Config;
using Mystic.Control;
using Mystic.DayList.Component;
using Mystic.Layout;
using Mystic.Threading;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Mystic.DayList
{
	/// <summary>
	/// Builds the day board once: Start enqueues eleven tiles, the first Update sizes the scroll
	/// area from them, then the component disables itself.
	/// </summary>
	public class BoardManager : MonoBehaviour
	{
		// 각 Day Module들은 생긴 순서대로 쌓이게 됨
		private Queue<GameObject> children = new Queue<GameObject>();

		// 표시되는 게임 보드의 컨테이너 역할을 하는 부모 스크롤바
		public ScrollRect scrollContent;

		// 컨테이너 패널이 이동 가능한 총 오프셋 측정
		protected float totalOffset = 0f;

		// 게임 보드 컨테이너
		public GameObject dayListPanel;

		// 게임 보드 모듈
		public GameObject dayModule;

		// 메인으로 돌아가기 버튼
		public Button backButton;

		// 보드 판의 초기 오프셋
		private float initialOffset = 0f;

		/// <summary>
		/// This board also lays out the ExtraDayList scene: the days of the route chosen in the
		/// chat or call history, each opening that day's replay rooms or calls.
		/// </summary>
		private static bool InExtraDayList
		{
			get { return Application.loadedLevelName == Constants.LEVELS.EXTRA_DAY_LIST; }
		}

		/// <summary>
		/// The main menu, or from the extra day list the history that opened it.
		/// </summary>
		private static string BackScene()
		{
			if (!InExtraDayList)
			{
				return Constants.LEVELS.MAIN_MENU;
			}
			return Control.Extra.ExtraSelectScene == Constants.EXTRA.CALL_HISTORY ? Constants.LEVELS.EXTRA_CALL_HISTORY : Constants.LEVELS.CHAT_HISTORY;
		}

		void Awake()
		{
			// The hardware back action and the back button do the same thing, so both leave
			// SelectRoute null before the main menu (or the history) loads.
			MainThread.backToPreviousSceneAction = () =>
			{
				Audio.StartSfx(Constants.AUDIO.SFX.DIGI_COWBELL);

                ListResolver.SelectRoute = null;

				Level.LoadScene(BackScene());
			};

			var basePanel = FindObjectOfType<BasePanel>();

			// 캔버스의 배너 텍스트를 채팅방 목록 배너로 표시
			basePanel.SetTitleBannerTextImage(Constants.TITLE_BANNER.DAY_LIST);

			// 뒤로 버튼 버튼의 클릭 이벤트 등록
			backButton.onClick.RemoveAllListeners();
			backButton.onClick.AddListener(() =>
			{
				Audio.StartSfx(Constants.AUDIO.SFX.DIGI_COWBELL);

                ListResolver.SelectRoute = null;

				Level.LoadScene(BackScene());
			});

           // 사운드 볼륨에 따른 값 가져옴
            PlayerPrefs.SetFloat(Constants.SETTING.PREFS.SOUND.BGM, Audio.defaultVolume);
            Audio.UpdateBgmVolume(Audio.defaultVolume);

            // 채팅방 목록 음악 재생
            Audio.PlayBgm(Constants.AUDIO.BGM.CHAT, false);
		}

		// Use this for initialization
		void Start()
		{
			// 컨테이너 패널 최초 오프셋 사이즈 측정
			initialOffset = scrollContent.GetComponent<RectTransform>().rect.width;

			// 이전 날짜 트래킹
			Day previousDay = null;

			// 채팅방 현황 보드 관련 로직
			var player = Manager.Player;
			var days = ListResolver.GetDays().ToArray();

			// 이전에 인겜에서 보드판 보상으로 받았던 스크립트, 코스튬등을 전부 삭제
			// 이후에 달성하게될 보드판에서만 보상 획득 가능
			player.RemoveExtraScript();

			// 현재 허용된 날짜(Day)
			int thisDay = Manager.Player.GetThisDay();
			// thisDay is raised to at least the number of days returned, so every listed day
			// passes the childIndex < thisDay test.
			if (thisDay < days.Length)
			{
				thisDay = days.Length;
			}

			// Eleven tiles (in the extra day list, one a listed day); slots past the resolved day
			// list, or days the route may not open yet, get a blank tile numbered childIndex + 1.
			for (var childIndex = 0; childIndex < (InExtraDayList ? days.Length : 11); childIndex++)
			{
				Day nextDay = null;
				if (childIndex < thisDay && childIndex < days.Length)
				{
					var currentDay = days[childIndex];
					if (!Arbiter.ShouldThisDayOpen(player.CurrentSaveState.Route, currentDay.Number))
					{
						AddEmptyChild(childIndex + 1);
					}
					else
					{
						// The next day is the following array entry, so the last listed day gets a
						// null nextDay.
						var nextDayNumber = (childIndex + 1);
						if (nextDayNumber < days.Length)
						{
							nextDay = days[nextDayNumber];
						}

						AddChild(previousDay, currentDay, nextDay, thisDay);
					}
					// previousDay advances even when the current day was shown as an empty tile.
					previousDay = currentDay;
				}
				else
				{
					AddEmptyChild(childIndex + 1);
				}
			}
		    // Runs after the tiles are built; on success the scene reloads, so this board is
		    // rebuilt with the newly opened day.
		    CheckUnlockedNextDay();
		}

	    private void CheckUnlockedNextDay()
	    {
	        if (PlayerPrefs.HasKey(Constants.SETTING.PREFS.TRY_BUY_NEXT_DAY))
	        {
	            // The pending unlock only applies when the stored marker equals this user's ID
	            // plus "_reboot"; any other value leaves the key in place.
	            if (Manager.Player.User.ID + "_reboot" ==
	                PlayerPrefs.GetString(Constants.SETTING.PREFS.TRY_BUY_NEXT_DAY))
	            {
	                Manager.UnlockNextDay(() =>
	                {
	                    Manager.Player.StoreCurrentSaveState(() =>
	                    {
	                        // The key is deleted only after the save has been stored, so a failure
	                        // before that retries on the next visit.
	                        PlayerPrefs.DeleteKey(Constants.SETTING.PREFS.TRY_BUY_NEXT_DAY);
	                        Level.LoadScene(Constants.LEVELS.DAY_LIST);
	                    });
	                });
	            }
	        }
	    }

		/// <summary>
		/// Resizing waits for the first frame; turning enabled off keeps it from growing
		/// totalOffset again on later frames.
		/// </summary>
		void Update()
		{
			// 보드판 패널 사이즈 재조정
			ResizeScrollRect();

			//!!!중요
			// 한 번 실행 후 자기 자신을 비활성화 시킴
			enabled = false;
		}

		/// <summary>
		/// 컨테이너 보드판 사이즈 재조정, 내부의 모든 Day Module을 조사하여 총 width만큼 보드판의 offset 늘려줌
		/// </summary>
		private void ResizeScrollRect()
		{
			// 보드판 모듈이 들어있는 큐
			while (children.Count > 0)
			{
				var child = children.Dequeue();
				// totalOffset only grows; the queue is emptied, so each tile is counted once.
				totalOffset += child.GetComponent<LayoutElement>().preferredWidth;
				child.transform.localScale = Vector3.one;
			}

			var rect = dayListPanel.GetComponent<RectTransform>();

			// 보드판 컨테이너 이동 가능 범위 설정
			if (totalOffset > 0)
			{
				// The panel is widened symmetrically around its centre. Example: tiles totalling
				// 2200 with a 1000-wide viewport give offsetMin.x -600 and offsetMax.x 600.
				rect.offsetMin = new Vector2(-totalOffset / 2 + initialOffset / 2, rect.offsetMin.y);
				rect.offsetMax = new Vector2(totalOffset / 2 - initialOffset / 2, rect.offsetMax.y);
				// Scroll position starts at the left edge, the first day.
				scrollContent.horizontalNormalizedPosition = 0f;
			}
		}

		/// <summary>
		/// 채팅방 슬라이드 모듈 추가
		/// </summary>
		private void AddChild(Day previousDay, Day day, Day nextDay, int thisDay)
		{
			// 새로운 day 모듈 인스턴스 생성
			var instance = Instantiate(this.dayModule);

			// 채팅방 현황 관련된 정보들 가져오기
			var player = Manager.Player;
			int clearCount = 0;
			float percentageValue = 0;

			// 현재 일차에 해당하는 채팅방 중 참여한 채팅방 수 세기
			for (var index = 0; index < day.Chatrooms.Length; index++)
			{
				if (player.HasParticipatedInChatroom(day.Chatrooms[index]))
				{
					clearCount++;
				}
			}

			// 루트에 관계 없이 각 일차별 모든 채팅방 수
			int chatroomCount = day.Chatrooms.Length;
			// The divisor is a fixed per-day total rather than the listed chatroom count: 11
			// unless the day has fewer than 11 rooms and is day 9 or 10 on route "y".
			if (day.Chatrooms.Length < 11)
			{
				// 9일차는 루트에 따라 채팅방 수가 다름
				if(day.Number == 9)
				{
					if (player.CurrentSaveState.Route == "y")
						chatroomCount = 9;
					else
						chatroomCount = 11;
				}

				// 10일차는 루트에 따라 채팅방 수가 다름
				else if(day.Number == 10)
				{
					if (player.CurrentSaveState.Route == "y")
						chatroomCount = 10;
					else
						chatroomCount = 11;
				}

				// 나머지 날짜는 모두 11개
				else
					chatroomCount = 11;
			}
			else
				chatroomCount = 11;


			// 파셜데이는 루트 별로 가지고 있는 채팅방 수 다름
			// 현재 선택한 루트와 일치하는 파셜 데이에 있는 채팅방 수 세기
			for (var pindex = 0; pindex < day.PartialDays.Length; pindex++)
			{
				var currentPartialDay = day.PartialDays[pindex];
				// Only the partial day whose Route equals the first character of the save route is
				// counted, and only its rooms that have a normal mode.
				if (currentPartialDay.Route == Manager.Player.CurrentSaveState.Route[0].ToString())
				{
					for (var cindex = 0; cindex < currentPartialDay.Chatrooms.Length; cindex++)
					{
						if (currentPartialDay.Chatrooms[cindex].HasNormalMode() &&
								player.HasParticipatedInChatroom(currentPartialDay.Chatrooms[cindex]))
						{
							clearCount++;
						}
					}
				}
			}

			// 퍼센테이지 value 계산
			percentageValue = ((float)clearCount / chatroomCount) * 100;

			// 인스턴스 (Day Module)가 가지고 있는 스크립트 취득
			// 인스턴스(보드 모듈)에 정보주입과 이벤트 핸들러 셋팅
			var dayModule = instance.GetComponent<DayModule>();
			dayModule.SetStartButtonText(day.Number, thisDay)
				.SetPercentage(percentageValue)
				.SetButtonAction(() =>
				{
					Audio.StartSfx(Constants.AUDIO.SFX.DIGI_CHIME_UP);
					if (!InExtraDayList)
						Level.LoadChatroomListScene(previousDay, day, nextDay);
					else if (Control.Extra.ExtraSelectScene == Constants.EXTRA.CALL_HISTORY)
						Level.LoadExtraCallListScene(day);
					else
						Level.LoadExtraChatroomListScene(previousDay, day, nextDay);
				});

            // 모드 선택 화면에서 일기장으로 들어왔을때는 출석바 숨기기
            if (ListResolver.SelectRoute != null)
            {
                // When a route is selected the status bar is hidden and the route image is shifted
                // to fill its place.
                dayModule.RouteImage.GetComponent<RectTransform>().anchoredPosition = new Vector2(0.1f, -48.5f);
                dayModule.statusBar.SetActive(false);
            }

            // 부모 컨테이너에 추가
            instance.transform.SetParent(dayListPanel.transform, false);

			// 대기열에 등록
			children.Enqueue(instance);
		}

		private void AddEmptyChild(int day)
		{
			// 새로운 day 모듈 인스턴스 생성
			var instance = Instantiate(this.dayModule);

			// 인스턴스 (day 모듈)가 가지고 있는 스크립트 취득
			// 인스턴스(보드 모듈)에 정보주입
			var dayModule = instance.GetComponent<DayModule>();
			// thisDay defaults to 0 here, so an empty tile is always compared against day 1 as the
			// current day.
			dayModule.SetStartButtonText(day)
				.SetPercentage(0);

            // 모드 선택 화면에서 일기장으로 들어왔을때는 출석바 숨기기
            if (ListResolver.SelectRoute != null)
            {
                dayModule.RouteImage.GetComponent<RectTransform>().anchoredPosition = new Vector2(0.1f, -48.5f);
                dayModule.statusBar.SetActive(false);
            }

            // 부모 컨테이너에 추가
            instance.transform.SetParent(dayListPanel.transform, false);

			// 대기열에 등록
			children.Enqueue(instance);
		}
	}
}

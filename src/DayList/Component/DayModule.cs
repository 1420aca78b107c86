/*
 * Renders one day tile on the board. The calls chain: SetStartButtonText passes through to
 * ChangeRoutImage, SetPercentage fills the completion gauge, and SetButtonAction wires the click,
 * each returning the module. ChangeRoutImage picks the button sprite and shows or hides the line
 * and markers by comparing the tile's day with the passed current day and the player's open room
 * days. It then picks route art from the first letter of the route, using SelectRoute instead of
 * the saved route when SelectRoute is set.
 */
using System;
using Mystic.Cloud;
using Mystic.Cloud.Client;
using UnityEngine;
using UnityEngine.UI;

namespace Mystic.DayList.Component
{
	/// <summary>
	/// 하나의 day를 UI로 표시하는 게임 보드 모듈
	/// </summary>
	public class DayModule : MonoBehaviour
	{
		// 출석바
		public GameObject statusBar;

		// 이 보드에 해당하는 버튼 객체
		public Button startButton;

		// 퍼센테이지의 값을 텍스트로 나타냄
		public Text joinPercentageText;

		// 루트 이미지
		public Image RouteImage;

		// 달성률 게이지
		public Image  percentageBar;

        // 이번 Day
        public Image ThisDay;

        // Final Day
        public Image finalDay;

        // 날짜에 따른 선 이미지
        public Image line;

		// 루트별 이미지(0~6)
		public Sprite[] routSprites = new Sprite[7];

        // 버튼 이미지들(0~2)
        public Sprite[] buttonSprites = new Sprite[3];

		/// <summary>
		/// 채팅방 달성률의 값을 세팅
		/// </summary>
		public DayModule SetPercentage(float value)
		{
			// 표현될 최대값을 넘지 못하도록 함
			if (value > 100)
			{
				// Values above 100 are clamped, so a count above the total (12 of 11 rooms) still
				// shows 100% and a full gauge.
				value = 100;
			}

			// 값을 문자열로 변환하여 텍스트로 표현 (i.e. 100%)
			joinPercentageText.text = (int)value + "%";

			// 달성률 게이지의 채워지는 정도를 세팅
			percentageBar.GetComponent<Image>().fillAmount = value * 0.01f;

			// The text was truncated by the int cast (72.7 shows as 72%) while the gauge got the
			// unrounded fraction 0.727.
			return this;
		}

		/// <summary>
		/// 시작 버튼의 텍스트를 세팅 (n번째 Day 시작)
		/// </summary>
		public DayModule SetStartButtonText(int day, int thisDay = 0)
		{
			// n번째 Day 텍스트 (i.e. 2nd DAY)
			startButton.GetComponentInChildren<Text>().text = Formatter.MakeOrdinalNumber(day) + " DAY";
            // Blank tiles pass no thisDay, so it stays 0 until ChangeRoutImage raises it.
            ChangeRoutImage(day, thisDay);
            return this;
		}

        // 루트 이미지 선택 함수
        public void ChangeRoutImage(int day, int thisDay = 0)
        {
            var player = Manager.Player;
            var route = player.CurrentSaveState.Route;

            // SelectRoute overrides the saved route only for choosing art here.
            if (ListResolver.SelectRoute != null)
                route = ListResolver.SelectRoute;

            var index = 0;

            // The extra day list skips all button and line styling; only the final-day marker and
            // route art apply there.
            if (Application.loadedLevelName != "ExtraDayList")
            {
                line.gameObject.SetActive(true);

                if (day > thisDay) startButton.image.sprite = buttonSprites[2];

                // A day beyond the open room days hides the line; the day equal to it also hides
                // the line and shows the ThisDay marker unless it is day 11.
                if (day > player.CalculateRoomDaysOpen())
                {
                    line.gameObject.SetActive(false);
                    startButton.image.sprite = buttonSprites[2];
                }
                else if (day == player.CalculateRoomDaysOpen())
                {
					line.gameObject.SetActive(false);
					if(day != 11)
                        ThisDay.gameObject.SetActive(true);

                    startButton.image.sprite = buttonSprites[2];
                }

                // This runs after the day > thisDay check, so a blank day-1 tile first gets
                // buttonSprites[2] and then, with thisDay raised to 1, buttonSprites[1].
                if (thisDay <= 0) thisDay = 1;

                if (day == thisDay) startButton.image.sprite = buttonSprites[1];

            }

            // Day 11 shows the final-day marker in either scene.
            if(day == 11) finalDay.gameObject.SetActive(true); 

            // Art depends on the first letter and whether the day is before 5: for 'h', day 3 gets
            // routSprites[1] and day 7 gets routSprites[2]. Each lettered branch returns, skipping
            // the fallback below.
            if (route[0] == 'h')
            {
                if(day < 5)
                {
                    RouteImage.sprite = routSprites[1];
                    return;
                }

                else
                {
                    RouteImage.sprite = routSprites[2];
                    return;
                }
            }

            else if (route[0] == 'g')
            {
                if (day < 5)
                {
                    RouteImage.sprite = routSprites[0];
                    return;
                }

                else
                {
                    RouteImage.sprite = routSprites[3];
                    return;
                }
            }

            else if (route[0] == 's')
            {
                if (day < 5)
                {
                    RouteImage.sprite = routSprites[1];
                    return;
                }

                else
                {
                    RouteImage.sprite = routSprites[4];
                    return;
                }
            }

            else if (route[0] == 'y')
            {
                if (day < 5)
                {
                    RouteImage.sprite = routSprites[0];
                    return;
                }

                else
                {
                    RouteImage.sprite = routSprites[5];
                    return;
                }
            }

            else if (route[0] == 'j')
            {
                if (day < 5)
                {
                    RouteImage.sprite = routSprites[0];
                    return;
                }

                else
                {
                    RouteImage.sprite = routSprites[6];
                    return;
                }
            }

            // Any other first letter falls back to the second character: '1' picks routSprites[0],
            // anything else routSprites[1].
            if (route[1] == '1')
                index = 0;
            else
                index = 1;

            RouteImage.sprite = routSprites[index];
        }

		/// <summary>
		/// 버튼 클릭 시의 이벤트 액션 핸들러를 등록, 채팅방 리스트를 리로드
		/// </summary>
		public DayModule SetButtonAction(Action act)
		{
			// Clearing listeners first keeps a reused tile from running earlier actions on the
			// same click.
			startButton.onClick.RemoveAllListeners();
			startButton.onClick.AddListener(act.Invoke);

			return this;
		}
	}
}

/*
 * Fills the end-of-chat results panel. SetDisplayData sums the potential hearts into one total and
 * shows the hourglass count, SetButtonAction wires the exit button, and Start sets the localized
 * texts. Both setters return the panel so calls can be chained.
 */
using Mystic.Config;
using Mystic.Control;
using Mystic.Localization;
using Mystic.Storage.Temporary;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace Mystic.Chat.Component
{
	public class ChatResultsDisplay : Mystic.Component.Transitory.BaseTransitory
	{
		public Text topText;
		public Text bottomText;
		public Text sign;
		public Text sumAmountText;
		public Text hourGlassAmountText;
		public Button exitButton;
        
		public ChatResultsDisplay SetDisplayData(List<Heart> potentialHearts)
		{
			// One slot per route in a fixed order, and only their sum is shown.
			int[] tempAmounts = new int[5] { 0, 0, 0, 0, 0 };

			foreach (Heart heart in potentialHearts)
			{
				// The npc is lowercased, then matched either exactly against a route or by
				// containing its bad-route text. The checks are separate ifs, so one heart can add
				// to more than one slot.
				string heartNpc = heart.Npc.ToLower();
				int amount = heart.Quantity;

				if (heartNpc.Equals(Constants.ROUTES.JUMIN) || heartNpc.Contains(Constants.ROUTES.JUMIN_BAD))
				{
					tempAmounts[0] += amount;
				}

				if (heartNpc.Equals(Constants.ROUTES.ZEN) || heartNpc.Contains(Constants.ROUTES.ZEN_BAD))
				{
					tempAmounts[1] += amount;
				}

				if (heartNpc.Equals(Constants.ROUTES.SEVEN) || heartNpc.Contains(Constants.ROUTES.SEVEN_BAD))
				{
					tempAmounts[2] += amount;
				}

				if (heartNpc.Equals(Constants.ROUTES.YOOSUNG) || heartNpc.Contains(Constants.ROUTES.YOOSUNG_BAD))
				{
					tempAmounts[3] += amount;
				}

				if (heartNpc.Equals(Constants.ROUTES.JAEHEE) || heartNpc.Contains(Constants.ROUTES.JAEHEE_BAD))
				{
					tempAmounts[4] += amount;
				}
			}

			// For example, hearts of 3 and 2 on one route and 1 on another give 6. Hearts that
			// match no route add nothing.
			int total = tempAmounts[0] + tempAmounts[1] + tempAmounts[2] + tempAmounts[3] + tempAmounts[4];
			this.sumAmountText.text = total.ToString();
			this.hourGlassAmountText.text = Storage.Temporary.Arbiter.HourGlassCount.ToString();

			return this;
		}

		public ChatResultsDisplay SetButtonAction(System.Action act)
		{
			// Clearing first makes a repeated call replace the action. The sound listener is added
			// before act, so it runs first.
			exitButton.onClick.RemoveAllListeners();

			exitButton.onClick.AddListener(() =>
			{
				Audio.StartSfx(Constants.AUDIO.SFX.MUSIC_GLASS_OK_SHORT);
			});

			exitButton.onClick.AddListener(act.Invoke);

			return this;
		}

		void Start () 
		{
			topText.text = Translation.Get("chat.conversation_complete");
			bottomText.text = Translation.Get("chat.sign_bottom");
			sign.text = Translation.Get("chat.sign");
        }
	}
}

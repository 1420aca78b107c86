using UnityEngine;

using Mystic.Control;
using Mystic.Localization;

namespace Mystic.Chat.Command
{
	/// <summary>
	/// Runs its command engine once a frame. The chat screen's own invoker also owns its speed,
	/// skip and pause buttons: speed sets the wait between lines, skip runs the prologue on until a
	/// choice waits for the player, and the input button pauses and resumes the chat while no
	/// choice waits.
	/// </summary>
	public class Invoker : MonoBehaviour
	{
		/// <summary>
		/// The fast wait scales every line's wait by half; slow is the default of 1.
		/// </summary>
		const float FAST_DELAY_TIME = 0.5f;

		public Engine CommandEngine { get; set; }

		private Chat.Engine chatEngine;
		private bool wasAnswering;
		private bool ownsPause;

		void Start()
		{
			// Only the chat's own invoker, not that of a story shown over the chat, owns them.
			chatEngine = transform.parent != null ? transform.parent.GetComponent<Chat.Engine>() : null;
			if (chatEngine != null)
			{
				// The text-message screen has no speed or skip controls.
				if (chatEngine.maxSpeedButton != null)
				{
					chatEngine.slowButton.onClick.AddListener(() => SetDelayTime(Constants.CHAT.DELAY.DEFAULT_TIME, false));
					chatEngine.fastButton.onClick.AddListener(() => SetDelayTime(FAST_DELAY_TIME, false));
					chatEngine.maxSpeedButton.onClick.AddListener(() => SetDelayTime(0f, true));
				}

				// A text message thread answers with the input button and has no pause.
				ownsPause = CommandEngine.ParentController.GetType() == typeof(Controller.Messenger);
				if (ownsPause)
				{
					chatEngine.inputButton.onClick.AddListener(TogglePause);
				}

				// The skip prompt speaks of the prologue, so only the prologue offers it.
				ChatroomList.Chatroom chatroom = ChatroomList.Chatroom.ActiveChatroom;
				if (chatEngine.skipButton != null)
				{
					chatEngine.skipButton.gameObject.SetActive(chatroom != null && chatroom.ArchiveScript == Archives.DIALOGUE.PROLOGUE);
					chatEngine.skipButton.onClick.AddListener(ConfirmSkip);
				}
			}
		}

		void Update()
		{
			if (chatEngine != null)
			{
				if (chatEngine.inputAnswer || CommandEngine.CommandList.PeekCommandQueue() == null)
				{
					// A choice waits for the player, or the content is finished, so skipping stops
					// there (the finish then runs once).
					CommandEngine.ParentController.Config.IsSkipping = false;
				}
				else if (wasAnswering && ownsPause)
				{
					// Answering removed every listener of the input button, the pause one too.
					chatEngine.inputButton.onClick.AddListener(TogglePause);
				}
				wasAnswering = chatEngine.inputAnswer;
			}

			if (CommandEngine != null)
			{
				CommandEngine.ExecuteCommandsWhenReady();
			}
		}

		/// <summary>
		/// Slow and fast are kept in the player prefs, which every new chat config reads. Max speed
		/// is granted per room by the button's interactable state, so it is never kept.
		/// </summary>
		void SetDelayTime(float delayTime, bool maxSpeed)
		{
			if (maxSpeed && !chatEngine.maxSpeedButton.interactable)
			{
				return;
			}

			chatEngine.IsMaxSpeed = maxSpeed;
			CommandEngine.ParentController.Config.DelayTime = delayTime;

			if (!maxSpeed)
			{
				PlayerPrefs.SetFloat(Constants.SETTING.PREFS.CHAT.DELAY_SPEED, delayTime);
			}
		}

		/// <summary>
		/// While the input button answers a choice, the answer listener handles the click.
		/// </summary>
		void TogglePause()
		{
			if (chatEngine.inputAnswer)
			{
				return;
			}

			Config config = CommandEngine.ParentController.Config;
			config.IsPaused = !config.IsPaused;

			// Sprite index 0 is the pause look and index 1 the play look.
			chatEngine.inputStatusText.text = Translation.Get(config.IsPaused ? "chat.button_play" : "chat.button_pause");
			if (chatEngine.inputImg != null)
			{
				chatEngine.inputImg.sprite = chatEngine.inputButtonImg[config.IsPaused ? 1 : 0];
			}
		}

		void ConfirmSkip()
		{
			UserInterface.ShowPopup(Translation.Get("chat.skip"), () =>
			{
				CommandEngine.ParentController.Config.IsSkipping = true;
			});
		}
	}
}

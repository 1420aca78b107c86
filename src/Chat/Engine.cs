/*
 * Drives the chat screen as a single scene instance reached through the static instance field.
 * Bubbles enter through AddChild and are tracked either as normal chat bubbles or as hacker
 * bubbles. ResizeContent grows scrollContent through Control.ResizeScrollArea, moves the bubble
 * into it and then restores the scroll position. PopChatBubble takes out the oldest bubble and
 * shrinks the content, so bubbles can be recycled once MaxBubblesReached is true. The engine also
 * switches between chat and the visual novel, toggles the hacker overlay, picks the finish
 * button's action and wires the Max Speed purchase button.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using VoxelBusters.NativePlugins;

namespace Mystic.Chat
{
	using Control = Mystic.Control.UserInterface;
	using Extra = Mystic.Control.Extra;
	using Audio = Mystic.Control.Audio;
	using Constants = Mystic.Config.Constants;
	using Chatroom = Mystic.ChatroomList.Chatroom;

	public class Engine : Discussion.BaseEngine
	{
		public Mystic.Component.PseudoScrollbar pseudoScrollbar;
		public VisualNovel.Engine visualNovelEngine;
		public ScrollRect chatScrollRect;
		public GameObject scrollContent;
		public GameObject loadingSpace, hourglass;
		public Image hackerImage, pauseIcon, alphaMaskImage;
		public GameObject topUi, bottomUi, hackingObject, hackerAnimForward, hackerAnimOpposite;
		public Button finishButton;
		public Button inputButton, fastButton, slowButton, skipButton, maxSpeedButton;
		public Image inputImg;
		public Text chatroomTitle, inputStatusText, saveAndExitText;
		public bool inputAnswer;
		public Sprite[] inputButtonImg = new Sprite[3];
		public GameObject stagingArea;
		public bool hackerIsOn;
		public bool IsMaxSpeed;
		private List<GameObject> chatBubbles = new List<GameObject>();
		public List<GameObject> hackerBubble = new List<GameObject>();

		/// <summary>
		/// Set by the first Awake. Every static method dereferences it, so none of them may run
		/// before an Engine has woken.
		/// </summary>
		public static Engine instance;

		private Sprite bgSprite;
		private Command.Invoker commandInvoker;
		private float previousScrollValue;
		private int currentSelectIndex;

		/// <summary>
		/// initialOffset is the viewport height, used as the baseline for scroll resizing.
		/// totalOffset accumulates the resized content height. hackrContentSize is the part of that
		/// height added while the hacker overlay is on.
		/// </summary>
		private float initialOffset, totalOffset, hackrContentSize;
		private bool hackerWasOn;
		/// <summary>
		/// Static, so it survives scene reloads and keeps the purchase handler from being hooked
		/// more than once.
		/// </summary>
		private static bool initialized;
        public Button unlockMaxSpeedButton;

        /// <summary>
        /// Registers the singleton, creates the command invoker from its prefab and binds it to the
        /// current arbiter's command engine. It also subscribes to the billing product event, which
        /// OnDestroy unsubscribes.
        /// </summary>
        void Awake()
		{
			if(inputStatusText != null)
			{
				inputStatusText.text = Localization.Translation.Get("chat.button_pause");
			}

			if(instance == null)
			{
				instance = this;
			}
			else if(instance != this)
			{
				Destroy(gameObject);
			}

			if(commandInvoker == null)
			{
				GameObject go = Instantiate(Resources.Load("Prefabs/Chat/CommandInvoker")) as GameObject;

				commandInvoker = go.GetComponent<Command.Invoker>();
				commandInvoker.CommandEngine = Command.Controller.Arbiter.Current.CommandEngine;

				commandInvoker.transform.SetParent(transform);
			}

			if(saveAndExitText != null)
			{
				saveAndExitText.text = Localization.Translation.Get("chat.button_save");
			}

			Billing.DidFinishRequestForBillingProductsEvent += OnDidFinishRequestForBillingProducts;
		}

		void Start()
		{
			initialOffset = chatScrollRect.GetComponent<RectTransform>().rect.height;

			pseudoScrollbar.SetValue(0);

			// Compares the controller's type name as a string. Only the Messenger controller
			// starts with the input button enabled.
			if(Command.Controller.Arbiter.Current.ToString() == "Mystic.Chat.Command.Controller.Messenger")
			{
				inputButton.interactable = true;
			}
			else
			{
				inputButton.interactable = false;
			}

			NPBinding.Billing.RequestForBillingProducts(NPSettings.Billing.Products);

			if(!initialized)
			{
				// Removing before adding keeps a single subscription even if this block ran again.
				Billing.DidFinishProductPurchaseEvent -= Store.BillingManager.Instance.OnDidFinishProductPurchase;
				Billing.DidFinishProductPurchaseEvent += Store.BillingManager.Instance.OnDidFinishProductPurchase;

				initialized = true;
			}

			SetMaxSpeedButtons();
		}

		/// <summary>
		/// With appear true, this restores the dialogue title. With false, it appends ", " and the
		/// user's name to the current title. The exceptions are script "p", which blanks the title,
		/// names containing "ae", and forfeited scripts that are not force-available.
		/// </summary>
		private void ChatroomTitleAppear(bool appear)
		{
			if(Cloud.Manager.Player == null)
			{
				return;
			}

			if(appear)
			{
				chatroomTitle.text = Archive.Stem.DialogueManager.Title;
			}
			else
			{
				if(Chatroom.ActiveChatroom != null)
			    {
					if(Chatroom.ActiveChatroom.ArchiveScript.Name == "p")
                    {
						chatroomTitle.text = string.Empty;
						return;
                    }
				}

				Cloud.Save.Script script = Cloud.Manager.Player.CurrentScript;

				if(script.ForceAvailable || !script.Forfeited)
				{
					if(!script.Name.Contains("ae"))
					{
						if(Cloud.Manager.Player != null)
						{
							chatroomTitle.text += ", " + Cloud.Manager.Player.User.Name;
						}
					}
				}
			}
		}

		/// <summary>
		/// A scrollbar value under 0.01 is treated as pinned to the bottom, so the view stays at 0
		/// and the newest bubble remains visible. Otherwise it returns to the value captured in
		/// ResizeContent before the resize.
		/// </summary>
		private void FixScrollLocation(float height)
		{
			float previousTravel = pseudoScrollbar.GetValue();

			if(previousTravel < 0.01)
			{
				pseudoScrollbar.SetValue(0);
				chatScrollRect.verticalNormalizedPosition = 0;
			}
			else
			{
				pseudoScrollbar.SetValue(previousScrollValue);
				chatScrollRect.verticalNormalizedPosition = previousScrollValue;
			}
		}

		private void MoveChildIntoContentArea(Transform child)
		{
			child.SetParent(scrollContent.transform, false);
		}

		/// <summary>
		/// Destroys this object, releasing resources back to the system.
		/// </summary>
		void OnDestroy()
		{
			AssetBundleManager.Unload(AssetBundleManager.BundleType.Voice);
			AssetBundleManager.Unload(AssetBundleManager.BundleType.BG);

			Billing.DidFinishRequestForBillingProductsEvent -= OnDidFinishRequestForBillingProducts;
		}

		/// <summary>
		/// Runs when the store answers the product request. If the Max Speed product is found, it
		/// wires the unlock button to a confirmation popup whose text depends on the language.
		/// Confirming registers a success callback, starts the purchase and freezes time.
		/// </summary>
		void OnDidFinishRequestForBillingProducts(BillingProduct[] _products, string _error)
		{
			if(_products != null)
			{
				List<BillingProduct> products = new List<BillingProduct>(_products);

				BillingProduct maxSpeedProduct = products.Where(x => x.ProductIdentifier == Constants.IN_APP.MAX_CHAT_SPEED.IDENTIFIER).FirstOrDefault();
                string maxSpeedTitleToUse;

                if (Localization.Locality.GetLanguage() == Constants.LOCALE.KOREAN)
                {
					maxSpeedTitleToUse = "Max Speed 무료기간이 종료되었습니다(자세한 사항은 공지사항 참고).\n\n'채팅 슈퍼소닉 멤버' 가 될 수 있는 Max Speed 기능을 구매하시겠습니까?\n\n[Max Speed는 첫째날에만 무료로 제공되며, 구매 후에는 영구적으로 사용할 수 있습니다.]";
				}
                else
                {
					maxSpeedTitleToUse = "The free period for the Max Speed has ended.\n\nDo you wish to purchase Max Speed and obtain a title of 'Supersonic chatting speed member'?\n\n[Max Speed is available for free from the first day, Once you purchase it, it will become available permanently.]";
				}

				if (maxSpeedProduct != null)
				{
					if (unlockMaxSpeedButton != null)
					{
						unlockMaxSpeedButton.onClick.AddListener(
							delegate {
								Control.ShowPopup(
									maxSpeedTitleToUse, 
									new UnityEngine.Events.UnityAction(() => {
										// On a successful purchase this unfreezes time, hides the
										// unlock button and enables the Max Speed button.
										Cloud.Manager.Player.SetMaxChatSpeedCallback(new Action(() => {
											if(Time.timeScale < 1f) {
												Time.timeScale = 1f;
											}

											unlockMaxSpeedButton.interactable = false;
											unlockMaxSpeedButton.gameObject.SetActive(false);

											maxSpeedButton.interactable = true;
										}));

										Store.BillingManager.BuyItem(maxSpeedProduct, Constants.LOGGLY.ACTION.IN_APP.PURCHASED_MAX_SPEED);

										// Time is frozen while the purchase runs and set back to 1
										// in the success callback, or by the billing manager on a failure.
										if(Time.timeScale >= 1f)
										{
											Time.timeScale = 0f;
										}
									})
								);
							}
						);
					}
				}
			}
		}

		/// <summary>
		/// Sets the max speed buttons when the Chatroom requires this feature, called only on initial setup.
		/// </summary>
		void SetMaxSpeedButtons()
		{
			// Players with VIP or MX status, and the "p" and "fd" scripts, get Max Speed without
			// the unlock button. Everyone else sees the unlock button and a disabled Max Speed
			// button. Without a player or an unlock button, only the fast button is disabled.
			if (Cloud.Manager.Player != null && unlockMaxSpeedButton != null)
			{
				Cloud.Save.Script currentScript = Cloud.Manager.Player.CurrentScript;
				if(Cloud.Manager.Player.User.IsVIP || Cloud.Manager.Player.User.MX || currentScript.Name == "p" || currentScript.Name == "fd")
				{
					unlockMaxSpeedButton.gameObject.SetActive(false);
					maxSpeedButton.interactable = true;
				}
				else
				{
					unlockMaxSpeedButton.gameObject.SetActive(true);
					maxSpeedButton.interactable = false;
				}
			}
			else
			{
				if (fastButton != null)
				{
					fastButton.interactable = false;
				}
			}
		}

		public void AppearHourglass()
		{
			GameObject go = Instantiate(hourglass);
			Audio.StartSfx(Constants.AUDIO.SFX.CHIME_CLICKBELL_TRIO, false);
			go.transform.SetParent(chatScrollRect.transform, false);
		}

		/// <summary>
		/// Picks the finish button's action. The results display appears only for force-available
		/// or unfinished scripts outside extra and after-ending modes. Seen or forfeited scripts,
		/// or a missing player, get the finished message. Old listeners are removed first, so
		/// exactly one action is attached.
		/// </summary>
		public static void ActivateFinishButton()
		{
			UnityEngine.Events.UnityAction callback = null;

			if(Cloud.Manager.Player == null)
			{
				callback = () =>
				{
					Control.ShowFinishedMessage();
				};
			}
			else
			{
				Cloud.Save.Script script = Cloud.Manager.Player.CurrentScript;

				if (script.ForceAvailable)
                {
					if(!Extra.ExtraMode && !Extra.AfterEndingMode)
					{
						callback = () =>
						{
							Control.ShowChatResultsDisplay();
						};
					}
					else
					{
						callback = () =>
							{
								Control.ShowFinishedMessage();
							};
					}
				}
				else if(script.Seen)
                {
					callback = () =>
					{
						Control.ShowFinishedMessage();
					};
				}
				else if (script.Forfeited)
				{
					callback = () =>
					{
						Control.ShowFinishedMessage();
					};
				}
				else
				{
					if(!Extra.ExtraMode && !Extra.AfterEndingMode)
					{
						callback = () =>
						{
							Control.ShowChatResultsDisplay();
						};
					}
					else
					{
						callback = () =>
							{
								Control.ShowFinishedMessage();
							};
					}
				}
			}

			instance.finishButton.onClick.RemoveAllListeners();
			instance.finishButton.onClick.AddListener(callback);
			instance.finishButton.gameObject.SetActive(true);
		}

		/// <summary>
		/// Both branches place the bubble in loadingSpace until ResizeContent moves it into
		/// scrollContent. Bubbles added while the hacker overlay is on go to hackerBubble so
		/// EnableHackerBg(false) can destroy them later. Only normal bubbles are counted toward the
		/// bubble limit or reset for reuse.
		/// </summary>
		public static void AddChild(GameObject child, bool reused = false)
		{
			if(instance.hackerIsOn)
			{
				child.transform.SetParent(instance.loadingSpace.transform, false);
				instance.hackerBubble.Add(child);
			}
			else
			{
				child.transform.SetParent(instance.loadingSpace.transform, false);
				instance.chatBubbles.Add(child);

				if(reused)
				{
					Component.SpeechBubble bubble = child.GetComponent<Component.SpeechBubble>();
					if(bubble != null)
					{
						bubble.EnableForReuse();
					}
				}
			}
		}

		public static void AddDirectChild(GameObject child)
		{
			child.transform.SetParent(instance.scrollContent.transform, false);
		}

		/// <summary>
		/// Used for shrinking: PopChatBubble and EnableHackerBg pass a negative height with minus
		/// set.
		/// </summary>
		public static void ResizeContent(float height, bool minus = false)
		{
			Control.ResizeScrollArea(
				ref instance.scrollContent, ref instance.totalOffset, instance.initialOffset, height,
				new Action(() => 
				{
					instance.FixScrollLocation(height);
				})
				, minus
			);
		}

		public static void ResizeContent(Transform child, float height)
		{
			// Heights of zero or below are ignored, and the child is then not moved into the
			// content area.
			if (height > 0)
			{
				// Captured before resizing so FixScrollLocation can return to the same spot.
				instance.previousScrollValue = instance.pseudoScrollbar.GetValue();

				if(instance.hackerIsOn)
				{
					instance.hackrContentSize += height;
				}

				Control.ResizeScrollArea(
					ref instance.scrollContent, ref instance.totalOffset, instance.initialOffset, height,
					new Action(() => 
					{
						instance.FixScrollLocation(height);
					})
				);

				// The child is moved only after the content has been enlarged to make room for it.
				instance.MoveChildIntoContentArea(child);
			}
		}

		/// <summary>
		/// Saves the hacker image state and the current background so HideVisualNovel can restore
		/// them. It then hides the chat UI and the command invoker before showing the visual novel.
		/// </summary>
		public static void ShowVisualNovel()
		{
			if(instance.visualNovelEngine != null)
			{
				if(instance.hackerImage != null)
				{
					instance.hackerWasOn = instance.hackerImage.gameObject.activeSelf;
					instance.hackerImage.gameObject.SetActive(false);
				}
				instance.bgSprite = Control.GetBackgroundImage().sprite;

				instance.commandInvoker.gameObject.SetActive(false);
				instance.topUi.gameObject.SetActive(false);
				instance.bottomUi.gameObject.SetActive(false);
				instance.chatScrollRect.gameObject.SetActive(false);

				instance.visualNovelEngine.Show();
			}
		}

		/// <summary>
		/// Does the same as ShowVisualNovel with a fade-out first, then yields one frame.
		/// </summary>
		public static IEnumerator CoroutineHideChatObjects()
		{
			Animate.Control.FadeOut();

			if(instance.hackerImage != null)
			{
				instance.hackerWasOn = instance.hackerImage.gameObject.activeSelf;
				instance.hackerImage.gameObject.SetActive(false);
			}

			instance.bgSprite = Control.GetBackgroundImage().sprite;

			instance.commandInvoker.gameObject.SetActive(false);
			instance.topUi.gameObject.SetActive(false);
			instance.bottomUi.gameObject.SetActive(false);
			instance.chatScrollRect.gameObject.SetActive(false);

			instance.visualNovelEngine.Show();

			yield return null;
		}

		/// <summary>
		/// Restores the background sprite saved when the visual novel was shown, so it assumes one
		/// of the show methods ran first.
		/// </summary>
		public static void HideVisualNovel()
		{
			if(instance.visualNovelEngine != null)
			{
				instance.visualNovelEngine.Hide();
			
				Control.ChangeBackground(instance.bgSprite);

				instance.topUi.gameObject.SetActive(true);
				instance.bottomUi.gameObject.SetActive(true);
				instance.chatScrollRect.gameObject.SetActive(true);
				instance.commandInvoker.gameObject.SetActive(true);

				if(instance.hackerImage != null)
				{
					instance.hackerImage.gameObject.SetActive(instance.hackerWasOn);
				}
			}
		}

	    /// <summary>
	    /// Turning the overlay on routes new bubbles into hackerBubble and changes the title.
	    /// Turning it off destroys those bubbles and shrinks the content by their total height. For
	    /// example, three bubbles of 120 shrink it by 360, and then the counter and list are reset.
	    /// </summary>
	    public static void EnableHackerBg(bool state)
		{
			if(instance.hackerImage != null)
			{
				instance.hackingObject.SetActive(true);

				instance.hackerImage.gameObject.SetActive(state);
				if(state)
				{
					instance.hackerIsOn = true;

					instance.hackerAnimForward.gameObject.SetActive(true);

					instance.ChatroomTitleAppear(false);
				}
				else
				{
					instance.hackerIsOn = false;

					instance.ChatroomTitleAppear(true);

					for(int i = 0; i < instance.hackerBubble.Count; ++i)
					{
						Destroy(instance.hackerBubble[i]);
					}

					Engine.ResizeContent(-instance.hackrContentSize, true);

					instance.hackrContentSize = 0f;
					instance.hackerBubble.Clear();
					instance.hackerAnimOpposite.gameObject.SetActive(true);
				}
			}
		}

		public static void EndHacking()
		{
			instance.hackingObject.SetActive(false);
		}

		public static void HourglassPop(){
			instance.AppearHourglass();
		}

		/// <summary>
		/// A set select route always means manual choice. Otherwise, when selects exist,
		/// AutoRespondToSelect may answer on its own using and updating currentSelectIndex, which
		/// yields AUTO. Any other case falls through to manual selection.
		/// </summary>
		public static int DetermineSelectCourse(SortedDictionary<string, Command.Foundation.BaseCommand> commands, 
			List<string> selects, List<string> allUids = null, bool selectsExist = false)
		{
			if(DayList.ListResolver.SelectRoute != null) return MakeSelectAvailable(commands);

			if(selectsExist)
			{
				bool isAutoRespond = AutoRespondToSelect(commands, ref instance.currentSelectIndex, selects, allUids);

				if(isAutoRespond)
				{
					return Constants.CHAT.SELECT_COURSE.AUTO;
				}

				return MakeSelectAvailable(commands);
			}

			return MakeSelectAvailable(commands);
		}

		//function used by DetermineSelectCourse
		public static int MakeSelectAvailable(SortedDictionary<string, Command.Foundation.BaseCommand> commands)
		{
			instance.inputButton.interactable = true;
			instance.inputButton.onClick.AddListener(new UnityEngine.Events.UnityAction(
				delegate
				{
					Audio.StartSfx(Constants.AUDIO.SFX.MUSIC_KALIMBA_CONFIRM, false);
					Control.ShowChoices(commands);
				}
			));

			return Constants.CHAT.SELECT_COURSE.MANUAL;
		}

		public static bool MaxBubblesReached()
		{
			// Counts only normal chat bubbles against the saved limit, which defaults to the
			// medium quantity.
			return instance.chatBubbles.Count > PlayerPrefs.GetInt(Constants.SETTING.PREFS.CHAT.MAX_BUBBLES, Constants.CHAT.BUBBLE.QUANTITY.MEDIUM);
		}

		/// <summary>
		/// Takes out the oldest bubble, parks it in stagingArea and shrinks the content by its
		/// rendered height. The height comes from a SpeechBubble or a Notice, and neither means no
		/// resize. Returns null when no bubbles are tracked.
		/// </summary>
		public static GameObject PopChatBubble()
		{
			if(instance.chatBubbles.Count > 0)
			{
				GameObject bubble = instance.chatBubbles[0];
				instance.chatBubbles.RemoveAt(0);

				bubble.transform.SetParent(instance.stagingArea.transform, false);

				float displayHeight = 0f;
				Component.SpeechBubble speechBubble = bubble.GetComponent<Component.SpeechBubble>();
				if(speechBubble != null)
				{
					displayHeight = speechBubble.GetRenderedHeight();
				}else
				{
					Component.Notice notice = bubble.GetComponent<Component.Notice>();
					if(notice != null)
					{
						displayHeight = notice.GetRenderedHeight();
					}
				}

				if(displayHeight != 0)
				{
					Engine.ResizeContent(displayHeight * -1, true);
				}
				
				return bubble;
			}

			return null;
		}
	}
}

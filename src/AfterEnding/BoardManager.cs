/*
 * Runs the after-ending selection screen and its two subpanels. Awake sets the music, the title
 * banner and both Extra mode flags. Start binds each AfterFrameItem to a handler that plays a
 * sound and stores a short code in selectEnding. For the five character endings the handler then
 * loads a background bundle before running FadeInOut; the two secret endings fade straight in.
 * FadeInOut switches the active panel behind a fade, and the panels read selectEnding when they
 * are enabled, so the code must be set before the panel turns on.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

using Mystic.AfterEnding.Component;
using Mystic.Archive;
using Mystic.Cloud;
using Mystic.Cloud.Client;
using Mystic.ChatroomList;
using Mystic.Component;
using Mystic.Config;
using Mystic.Config.Constants;
using Mystic.Layout;
using Mystic.Localization;
using Mystic.Threading;

using Mystic.Control;

using System.Collections;
using System.Collections.Generic;

namespace Mystic.AfterEnding
{
	using Extra = Mystic.Control.Extra;
	public class BoardManager : MonoBehaviour
	{
		// subpanels
		public GameObject					afterEndingListPanel;
		public GameObject					characterEndingPanel;
		public GameObject					secretEndingPanel;

		// after endings
		public AfterFrameItem				juminAfter;
		public AfterFrameItem				zenAfter;
		public AfterFrameItem				sevenAfter;
		public AfterFrameItem				yoosungAfter;
		public AfterFrameItem				jaeheeAfter;
		public AfterFrameItem				secret1After;
		public AfterFrameItem				secret2After;

		// npc elements
		public RectTransform				jumin;
		public RectTransform				zen;
		public RectTransform				seven;
		public RectTransform				yoosung;
		public RectTransform				jaehee;

		public Image						background;
		public Image						shadowBackground;
		public Sprite						bg;
		/// <summary>
		/// Secret-ending backgrounds, picked by the ImageNum passed to FadeInOut: 0 for se1, 1 for
		/// se2.
		/// </summary>
		public Sprite[]						backgroundImage = new Sprite[2];

		public Image						fadeImage;
		/// <summary>
		/// Shared selection code: "h", "g", "s", "y", "j", "se1" or "se2", and empty until a frame
		/// is clicked. The fade and both subpanels branch on it.
		/// </summary>
		public string						selectEnding;

		/// <summary>
		/// Back handler. It frees the room backgrounds the click handlers load, two voice bundles,
		/// and the CG and BG bundle types. From the list panel it clears both Extra flags and loads
		/// mode select. From either subpanel it calls FadeInOut with no panel name, which takes the
		/// branch that restores the list.
		/// </summary>
		public void LoadPreviouseScene()
		{
			Audio.StartSfx(Constants.AUDIO.SFX.DIGI_COWBELL);

			AssetBundleManager.Unload("Texture/Background/h_room");
			AssetBundleManager.Unload("Texture/Background/g_room");
			AssetBundleManager.Unload("Texture/Background/s_room");
			AssetBundleManager.Unload("Texture/Background/y_room");
			AssetBundleManager.Unload("Texture/Background/j_hallway");

			AssetBundleManager.Unload("Audio/Voice/v");
			AssetBundleManager.Unload("Audio/Voice/u");

			AssetBundleManager.Unload(AssetBundleManager.BundleType.CG);
			AssetBundleManager.Unload(AssetBundleManager.BundleType.BG);

			if (afterEndingListPanel.activeSelf) {
				Extra.ExtraMode = false;
				Extra.AfterEndingMode = false;
				Level.LoadModeSelect();
			} else {
				StartCoroutine(FadeInOut());
			}
		}

		private void Awake()
		{
			Audio.PlayBgm(Constants.AUDIO.BGM.CHAT);
			BasePanel banner = FindObjectOfType<BasePanel>();
			banner.SetTitleBannerTextImage(Constants.TITLE_BANNER.AFTER_ENDING);

			GamePlay.InTestingMode = false;

			Extra.ExtraMode = true;
			Extra.AfterEndingMode = true;
			selectEnding = string.Empty;
		}

		private void Start()
		{
			// set back pressed event
			MainThread.backToPreviousSceneAction = () => LoadPreviouseScene();
			NpcFace.SetProfileFace(true);

			Player player = Manager.Player;
			// With no player, SetData never runs, so no frame gets a click handler or an unlock
			// check.
			if (player != null) {
				// jumin
				juminAfter.SetData(AFTER_ENDING.TYPE.JUMIN, () => {
					Audio.StartSfx(Constants.AUDIO.SFX.MUSIC_GLASS_SELECT);

					selectEnding = "h";
					MainThread.EnqueueCoroutine(AssetBundleManager.LoadBundle(
						"Texture/Background/h_room",
						AssetBundleManager.BundleType.BG,
						() => StartCoroutine(FadeInOut("characterEndingPanel", "h_room"))));
				});

				// zen
				zenAfter.SetData(AFTER_ENDING.TYPE.ZEN, () => {
					Audio.StartSfx(Constants.AUDIO.SFX.MUSIC_GLASS_SELECT);

					selectEnding = "g";
					MainThread.EnqueueCoroutine(AssetBundleManager.LoadBundle(
						"Texture/Background/g_room",
						AssetBundleManager.BundleType.BG,
						() => StartCoroutine(FadeInOut("characterEndingPanel", "g_room"))));
				});

				// seven
				sevenAfter.SetData(AFTER_ENDING.TYPE.SEVEN, () => {
					Audio.StartSfx(Constants.AUDIO.SFX.MUSIC_GLASS_SELECT);

					selectEnding = "s";
					MainThread.EnqueueCoroutine(AssetBundleManager.LoadBundle(
						"Texture/Background/s_room",
						AssetBundleManager.BundleType.BG,
						() => StartCoroutine(FadeInOut("characterEndingPanel", "s_room"))));
				});

				// yoosung
				yoosungAfter.SetData(AFTER_ENDING.TYPE.YOOSUNG, () => {
					Audio.StartSfx(Constants.AUDIO.SFX.MUSIC_GLASS_SELECT);

					selectEnding = "y";
					MainThread.EnqueueCoroutine(AssetBundleManager.LoadBundle(
						"Texture/Background/y_room",
						AssetBundleManager.BundleType.BG,
						() => StartCoroutine(FadeInOut("characterEndingPanel", "y_room"))));
				});

				// jaehee
				jaeheeAfter.SetData(AFTER_ENDING.TYPE.JAEHEE, () => {
					Audio.StartSfx(Constants.AUDIO.SFX.MUSIC_GLASS_SELECT);

					selectEnding = "j";
					MainThread.EnqueueCoroutine(AssetBundleManager.LoadBundle(
						"Texture/Background/j_hallway",
						AssetBundleManager.BundleType.BG,
						() => StartCoroutine(FadeInOut("characterEndingPanel", "j_hallway"))));
				});

				// secret1
				secret1After.SetData(AFTER_ENDING.TYPE.SECRET1, () => {
					Audio.StartSfx(Constants.AUDIO.SFX.MUSIC_GLASS_SELECT);

					selectEnding = "se1";
					StartCoroutine(FadeInOut("secretEndingPanel", string.Empty, 0));
				});

				// secret2
				secret2After.SetData(AFTER_ENDING.TYPE.SECRET2, () => {
					Audio.StartSfx(Constants.AUDIO.SFX.MUSIC_GLASS_SELECT);

					selectEnding = "se2";
					StartCoroutine(FadeInOut("secretEndingPanel", string.Empty, 1));
				});
			}
		}

		/// <summary>
		/// Fades fadeImage to opaque over 0.7 s, swaps panels while the screen is covered, holds
		/// 0.2 s, then fades out over 0.7 s, about 1.6 s in all. "characterEndingPanel" and
		/// "secretEndingPanel" pick their branches; any other value returns to the list.
		/// </summary>
		private IEnumerator FadeInOut(string panel = "", string backgroundName = "", int ImageNum = 0)
		{
			BackgroundView backgroundView = FindObjectOfType<BackgroundView>();
			fadeImage.gameObject.SetActive(true);
			fadeImage.DOFade(1, 0.7f);
			yield return new WaitForSeconds(0.7f);
			// Reset first because the secret branch enlarges the background to 1.5, and the other
			// branches expect normal scale.
			background.gameObject.transform.localScale = new Vector2(1, 1);

			if (panel == "characterEndingPanel") {
				if (backgroundName != string.Empty) {
					backgroundView.ChangeImage(backgroundName);
				}

				afterEndingListPanel.SetActive(false);
				characterEndingPanel.SetActive(true);
				secretEndingPanel.SetActive(false);

				// Only the selected character's RectTransform slides, to a positive anchored x
				// over 1 s. The list branch below slides the same one back to a negative x.
				if (selectEnding == "h") {
					jumin.DOAnchorPosX(207, 1);
				} else if (selectEnding == "g") {
					zen.DOAnchorPosX(213, 1);
				} else if (selectEnding == "s") {
					seven.DOAnchorPosX(176, 1);
				} else if (selectEnding == "y") {
					yoosung.DOAnchorPosX(157, 1);
				} else if (selectEnding == "j") {
					jaehee.DOAnchorPosX(162, 1);
				}
			} else if (panel == "secretEndingPanel") {
				background.sprite = backgroundImage[ImageNum];
				background.gameObject.transform.localScale = new Vector2(1.5f, 1.5f);
				afterEndingListPanel.SetActive(false);
				characterEndingPanel.SetActive(false);
				secretEndingPanel.SetActive(true);
			} else {
				// Returning to the list restores the default sprite. The selected character slides
				// out again; for "g", zen moves from 213 back to -331.
				background.sprite = bg;
				afterEndingListPanel.SetActive(true);
				characterEndingPanel.SetActive(false);
				secretEndingPanel.SetActive(false);

				if (selectEnding == "h") {
					jumin.DOAnchorPosX(-365, 1);
				} else if (selectEnding == "g") {
					zen.DOAnchorPosX(-331, 1);
				} else if (selectEnding == "s") {
					seven.DOAnchorPosX(-351, 1);
				} else if (selectEnding == "y") {
					yoosung.DOAnchorPosX(-417, 1);
				} else if (selectEnding == "j") {
					jaehee.DOAnchorPosX(-384, 1);
				}
			}

			yield return new WaitForSeconds(0.2f);
			fadeImage.DOFade(0, 0.7f);
			yield return new WaitForSeconds(0.7f);

			fadeImage.gameObject.SetActive(false);
		}
	}
}

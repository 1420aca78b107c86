/*
 * Switches the store between the hourglass and calling-card tabs. Awake builds the base class's
 * tabs array from the two tab fields, and ResetAllTabsAndButtons hides every entry in that array,
 * so it must not run before Awake. Index 0 of each button sprite array is the selected look and
 * index 1 the unselected one, so each array needs at least two entries. Start selects the
 * hourglass tab by default, and each click resets everything before showing its own tab, title
 * image and notice text.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

using Mystic.Component.Tabular;
using Mystic.Localization;
using Mystic.Store.Tabular;

namespace Mystic.Store
{
	public class TabControlModule : BaseTabControlModule
	{
		// 컴포넌트
		public Button hourglassButton;
		public Button callingCardButton;

public HourglassTab hourglassTab;
		public CallingCardTab callingCardTab;
		
		public Image titleImage_hourglass;
		public Image titleImage_calling;
		
		public Sprite[] hourglassSprites;
		public Sprite[] callingCardSprites;
		public Sprite[] titleSprites;
		
		public Text noticeText;
		
		private void Awake ()
		{
			this.tabs = new BaseTab[] {
				this.hourglassTab,
				this.callingCardTab
			};
		}

		private void Start ()
		{
			this.ResetAllTabsAndButtons ();
			this.hourglassTab.gameObject.SetActive (true);
			this.hourglassButton.image.sprite = this.hourglassSprites [0];
			this.noticeText.text = Translation.Get ("store.hourglass_panel");
this.hourglassButton.onClick.RemoveAllListeners ();
			this.hourglassButton.onClick.AddListener (delegate() {
				this.ResetAllTabsAndButtons();
				this.hourglassTab.gameObject.SetActive (true);
				this.hourglassButton.image.sprite = this.hourglassSprites [0];
				this.titleImage_calling.gameObject.SetActive (false);
				this.titleImage_hourglass.gameObject.SetActive (true);
				this.noticeText.text = Translation.Get ("store.hourglass_panel");
			});
this.callingCardButton.onClick.RemoveAllListeners ();
			this.callingCardButton.onClick.AddListener (delegate() {
				this.ResetAllTabsAndButtons();
				this.callingCardTab.gameObject.SetActive (true);
				this.callingCardButton.image.sprite = this.callingCardSprites [0];
				this.titleImage_calling.gameObject.SetActive (true);
				this.titleImage_hourglass.gameObject.SetActive (false);
				this.noticeText.text = Translation.Get ("store.calling_panel");
			});
		}

		protected override void ResetAllTabsAndButtons ()
		{
			this.hourglassButton.image.sprite = this.hourglassSprites [1];
			this.callingCardButton.image.sprite = this.callingCardSprites [1];
			// Reset always leaves the hourglass title visible; the calling-card click turns it off
			// again right after calling this.
			this.titleImage_calling.gameObject.SetActive (false);
			this.titleImage_hourglass.gameObject.SetActive (true);
			for (int i = 0; i < this.tabs.Length; i++)
			{
				this.tabs [i].gameObject.SetActive (false);
			}
		}
	}
}

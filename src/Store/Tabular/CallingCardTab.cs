/*
 * Calling-card page of the store: an all-character card and five per-character cards, with the
 * picked card's price, description and a buy button. The store window calls RefreshProducts when
 * the product list arrives; it looks each card up by identifier, reads the player's ownership
 * flags, then rebuilds button sprites and click listeners. Clicking an unowned card points the buy
 * button at that product and sets a success action that records the card and calls RefreshStore,
 * while an owned card only shows an already-owned popup. The all card can be bought only while no
 * card is owned.
 */
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

using VoxelBusters.NativePlugins;

using Mystic.Cloud;
using Mystic.Component.Tabular;
using Mystic.Config;
using Mystic.Control;
using Mystic.Localization;
using Mystic.SpriteControl;


namespace Mystic.Store.Tabular
{
	public class CallingCardTab : BaseTab
	{
		// components
		public Button allButton;
		public Button juminButton;
		public Button zenButton;
		public Button sevenButton;
		public Button yoosungButton;
		public Button jaeheeButton;
		public Image cardInfoImage;
		public Text priceText;
		public TextMeshProUGUI cardText;
		public Button buyButton;
		/// <summary>
		/// Index 0 is the all card; indices 1 to 5 follow the Jumin, Zen, Seven, Yoosung and Jaehee
		/// buttons, matching the codes "h", "g", "s", "y" and "j" used in RefreshStore.
		/// </summary>
		public Image[] checks = new Image[6];
		
		// NP products
		private BillingProduct[] BillingProducts
		{ get; set; }
		
		/// <summary>
		/// Each product property comes from FirstOrDefault, so it is null when no product in the
		/// last list carries that identifier.
		/// </summary>
		private BillingProduct EveryoneCallingCard
		{ get; set; }
		
		private BillingProduct JuminCallingCard
		{ get; set; }
		
		private BillingProduct ZenCallingCard
		{ get; set; }
		
		private BillingProduct SevenCallingCard
		{ get; set; }
		
		private BillingProduct YoosungCallingCard
		{ get; set; }
		
		private BillingProduct JaeheeCallingCard
		{ get; set; }

		/// <summary>
		/// Set from the ownership query made with a null character and true; when it holds,
		/// SetButtonSprites ticks every check mark.
		/// </summary>
		private bool FullOwned
		{ get; set; }

		private bool JuminOwned
		{ get; set; }

		private bool ZenOwned
		{ get; set; }

		private bool SevenOwned
		{ get; set; }

		private bool YoosungOwned
		{ get; set; }

		private bool JaeheeOwned
		{ get; set; }

		/// <summary>
		/// True only when none of the six ownership flags is set; it decides which listener the all
		/// button gets and the buy button's starting state.
		/// </summary>
		private bool HasPurchasedNone
		{ get; set; }
		
		/// <summary>
		/// Called with a non-null array, since the store window checks for null first. Ownership is
		/// read fresh on each call, so calling it again brings flags, sprites and listeners up to
		/// date.
		/// </summary>
		public void RefreshProducts(BillingProduct[] products)
		{
			this.BillingProducts = products;

			// If the list has no product with this identifier, only this property becomes null;
			// the other lookups are unaffected.
			this.EveryoneCallingCard = this.BillingProducts.Where(
				x => x.ProductIdentifier == Constants.IN_APP.CALLING_CARD.IDENTIFIER.EVERYONE_CALLING_CARD
			).FirstOrDefault();

			this.JuminCallingCard = this.BillingProducts.Where(
				x => x.ProductIdentifier == Constants.IN_APP.CALLING_CARD.IDENTIFIER.JUMIN_CALLING_CARD
			).FirstOrDefault();

			this.ZenCallingCard = this.BillingProducts.Where(
				x => x.ProductIdentifier == Constants.IN_APP.CALLING_CARD.IDENTIFIER.ZEN_CALLING_CARD
			).FirstOrDefault();

			this.SevenCallingCard = this.BillingProducts.Where(
				x => x.ProductIdentifier == Constants.IN_APP.CALLING_CARD.IDENTIFIER.SEVEN_CALLING_CARD
			).FirstOrDefault();

			this.YoosungCallingCard = this.BillingProducts.Where(
				x => x.ProductIdentifier == Constants.IN_APP.CALLING_CARD.IDENTIFIER.YOOSUNG_CALLING_CARD
			).FirstOrDefault();

			this.JaeheeCallingCard = this.BillingProducts.Where(
				x => x.ProductIdentifier == Constants.IN_APP.CALLING_CARD.IDENTIFIER.JAEHEE_CALLING_CARD
			).FirstOrDefault();

			this.FullOwned = Manager.Player.HasUnlockedCallingCardByNpc(null, true);
			this.JuminOwned = Manager.Player.HasUnlockedCallingCardByNpc (Constants.NAMES.JUMIN, false);
			this.ZenOwned = Manager.Player.HasUnlockedCallingCardByNpc (Constants.NAMES.ZEN, false);
			this.SevenOwned = Manager.Player.HasUnlockedCallingCardByNpc (Constants.NAMES.SEVEN, false);
			this.YoosungOwned = Manager.Player.HasUnlockedCallingCardByNpc (Constants.NAMES.YOOSUNG, false);
			this.JaeheeOwned = Manager.Player.HasUnlockedCallingCardByNpc (Constants.NAMES.JAEHEE, false);
			// Example: owning only the Zen card makes this false, so the all button only shows its
			// already-owned popup and the buy button starts disabled.
			this.HasPurchasedNone = !this.FullOwned && !this.JuminOwned && !this.ZenOwned && 
				!this.SevenOwned && !this.YoosungOwned && !this.JaeheeOwned;

			// Both calls read the flags computed above, so they must stay after the ownership
			// queries.
			SetButtonSprites ();
			SetButtonActions ();
		}		

		/// <summary>
		/// Runs after a successful purchase. It ticks the mark for the given code, disables buying
		/// and reapplies sprites from the current flags, without re-reading ownership. A code
		/// outside the six listed ticks nothing.
		/// </summary>
		public void RefreshStore(string npc)
		{
			if (npc == "all") checks[0].gameObject.SetActive(true);
			if (npc == "h") checks[1].gameObject.SetActive(true);
			if (npc == "g") checks[2].gameObject.SetActive(true);
			if (npc == "s") checks[3].gameObject.SetActive(true);
			if (npc == "y") checks[4].gameObject.SetActive(true);
			if (npc == "j") checks[5].gameObject.SetActive(true);

			// Disabled so the card whose details are still shown cannot be bought a second time.
			buyButton.interactable = false;
			SetButtonSprites ();
		}

		private void SetButtonSprites ()
		{
// The all button gets HasPurchasedNone and each character button gets the negation of its own
// flag, so the value passed is true while that card can still be bought.
this.allButton.image.sprite = Mystic.SpriteControl.Store.GetButtonSprite(null, this.HasPurchasedNone);
this.juminButton.image.sprite = Mystic.SpriteControl.Store.GetButtonSprite(Constants.NAMES.JUMIN, !JuminOwned);
this.zenButton.image.sprite = Mystic.SpriteControl.Store.GetButtonSprite(Constants.NAMES.ZEN, !ZenOwned);
this.sevenButton.image.sprite = Mystic.SpriteControl.Store.GetButtonSprite(Constants.NAMES.SEVEN, !SevenOwned);
			this.yoosungButton.image.sprite = Mystic.SpriteControl.Store.GetButtonSprite(Constants.NAMES.YOOSUNG, !YoosungOwned);
			this.jaeheeButton.image.sprite = Mystic.SpriteControl.Store.GetButtonSprite(Constants.NAMES.JAEHEE, !JaeheeOwned);

			// Full ownership ticks all six marks; the per-character checks below only turn marks
			// on and never clear them.
			if (FullOwned)
			{
				foreach (Image check in checks) {
					check.gameObject.SetActive (true); }
			}

			if(this.JuminOwned) {
				this.checks[1].gameObject.SetActive(true); }

			if(this.ZenOwned) {
				this.checks[2].gameObject.SetActive(true); }

			if(this.SevenOwned) {
				this.checks[3].gameObject.SetActive(true); }

			if(this.YoosungOwned) {
				this.checks[4].gameObject.SetActive(true); }

			if(this.JaeheeOwned) {
				this.checks[5].gameObject.SetActive(true); }
		}


		/// <summary>
		/// Clears every card button first, so repeated RefreshProducts calls do not stack handlers.
		/// The buy button's listener is set only when an unowned card is clicked.
		/// </summary>
		private void SetButtonActions()
		{
this.allButton.onClick.RemoveAllListeners ();
this.juminButton.onClick.RemoveAllListeners ();
this.zenButton.onClick.RemoveAllListeners ();
this.sevenButton.onClick.RemoveAllListeners ();
			this.yoosungButton.onClick.RemoveAllListeners ();
			this.jaeheeButton.onClick.RemoveAllListeners ();

			// Starting state before any card is clicked: enabled only when nothing is owned.
			if(this.HasPurchasedNone) {
				this.buyButton.interactable = true;
			} else { 
				this.buyButton.interactable = false;
			}

			if (this.HasPurchasedNone) 
			{
				this.allButton.onClick.AddListener (delegate() 
				{
// Set on each click next to the buy listener, so the success action and the product bought both
// belong to the card just selected.
Manager.Player.SetBuyCallCardSuccessAction(delegate()
					{
						Manager.Player.SetCallCardCount("all");
						this.RefreshStore("all");
					});
					this.cardInfoImage.sprite = Mystic.SpriteControl.Store.GetCardInfoSprite(null);
					this.priceText.text = this.EveryoneCallingCard.LocalizedPrice;
					this.cardText.text = Translation.Get ("store.calling_card_all");
					// Clearing first leaves a single buy handler, for the card now shown.
					this.buyButton.onClick.RemoveAllListeners ();
					this.buyButton.onClick.AddListener (delegate()
						{
						BillingManager.BuyItem(this.EveryoneCallingCard, Constants.LOGGLY.ACTION.IN_APP.PURCHASED_CALLING_CARD);
						});

					// Read when the button is clicked; RefreshStore does not change the flags, so
					// the value is still the one from the last RefreshProducts.
					if(this.HasPurchasedNone) {
						this.buyButton.interactable = true;
					} else { 
						this.buyButton.interactable = false;
					}
				});
			} else {
				this.allButton.onClick.AddListener (delegate() 
				{
					UserInterface.ShowPopup (Translation.Get ("store.already_owned_calling_card_all"));
				});
			}

			// An owned character card gets only a popup; its price and buy details are never
			// shown.
			if (this.JuminOwned) 
				{
					this.juminButton.onClick.AddListener (delegate() 
				{
					UserInterface.ShowPopup (Translation.Get ("store.already_owned_calling_card_jumin"));
					});
			} else {
				this.juminButton.onClick.AddListener (delegate() 
				{
Manager.Player.SetBuyCallCardSuccessAction(delegate()
					{
						Manager.Player.SetCallCardCount("h");
						this.RefreshStore("h");
					});
					this.cardInfoImage.sprite = Mystic.SpriteControl.Store.GetCardInfoSprite(Constants.NAMES.JUMIN);
					this.cardText.text = Translation.Get ("store.calling_card_jumin");
					this.priceText.text = this.JuminCallingCard.LocalizedPrice;
					this.buyButton.onClick.RemoveAllListeners ();
					this.buyButton.onClick.AddListener (delegate()
						{
						BillingManager.BuyItem(this.JuminCallingCard, Constants.LOGGLY.ACTION.IN_APP.PURCHASED_CALLING_CARD);
						});
					if(this.JuminOwned)
					{
						this.buyButton.interactable = false;
					} else
					{
						this.buyButton.interactable = true;
					}
				});
			}


			// Same pattern as the Jumin card, using code "g" and check index 2.
			if (this.ZenOwned) 
				{
					this.zenButton.onClick.AddListener (delegate() 
				{
					UserInterface.ShowPopup (Translation.Get ("store.already_owned_calling_card_zen"));
					});
			} else {
				this.zenButton.onClick.AddListener (delegate() 
				{
Manager.Player.SetBuyCallCardSuccessAction(delegate()
					{
						Manager.Player.SetCallCardCount("g");
						this.RefreshStore("g");
					});

					this.cardInfoImage.sprite = Mystic.SpriteControl.Store.GetCardInfoSprite(Constants.NAMES.ZEN);
					this.priceText.text = this.ZenCallingCard.LocalizedPrice;
					this.cardText.text = Translation.Get ("store.calling_card_zen");
					this.buyButton.onClick.RemoveAllListeners ();
					this.buyButton.onClick.AddListener (delegate()
						{
						BillingManager.BuyItem(this.ZenCallingCard, Constants.LOGGLY.ACTION.IN_APP.PURCHASED_CALLING_CARD);
						});
					if(this.ZenOwned)
					{
						this.buyButton.interactable = false;
					} else
					{
						this.buyButton.interactable = true;
					}
				});
			}


			// Same pattern, using code "s" and check index 3.
			if (this.SevenOwned) 
				{
					this.sevenButton.onClick.AddListener (delegate() 
				{
					UserInterface.ShowPopup (Translation.Get ("store.already_owned_calling_card_707"));
					});
			} else {
				this.sevenButton.onClick.AddListener (delegate() 
				{
Manager.Player.SetBuyCallCardSuccessAction(delegate()
					{
						Manager.Player.SetCallCardCount("s");
						this.RefreshStore("s");
					});

					this.cardInfoImage.sprite = Mystic.SpriteControl.Store.GetCardInfoSprite(Constants.NAMES.SEVEN);
					this.priceText.text = this.SevenCallingCard.LocalizedPrice;
					this.cardText.text = Translation.Get ("store.calling_card_707");
					this.buyButton.onClick.RemoveAllListeners ();
					this.buyButton.onClick.AddListener (delegate()
						{
						BillingManager.BuyItem(this.SevenCallingCard, Constants.LOGGLY.ACTION.IN_APP.PURCHASED_CALLING_CARD);
						});
					if(this.SevenOwned)
					{
						this.buyButton.interactable = false;
					} else
					{
						this.buyButton.interactable = true;
					}
				});
			}

			// Same pattern, using code "y" and check index 4.
			if (this.YoosungOwned) 
				{
					this.yoosungButton.onClick.AddListener (delegate() 
				{
					UserInterface.ShowPopup (Translation.Get ("store.already_owned_calling_card_yoosung"));
					});
			} else {
				this.yoosungButton.onClick.AddListener (delegate() 
				{
Manager.Player.SetBuyCallCardSuccessAction(delegate()
					{
						Manager.Player.SetCallCardCount("y");
						this.RefreshStore("y");
					});

					this.cardInfoImage.sprite = Mystic.SpriteControl.Store.GetCardInfoSprite(Constants.NAMES.YOOSUNG);
					this.priceText.text = this.YoosungCallingCard.LocalizedPrice;
					this.cardText.text = Translation.Get ("store.calling_card_yoosung");
					this.buyButton.onClick.RemoveAllListeners ();
					this.buyButton.onClick.AddListener (delegate()
						{
						BillingManager.BuyItem(this.YoosungCallingCard, Constants.LOGGLY.ACTION.IN_APP.PURCHASED_CALLING_CARD);
						});
					if(this.YoosungOwned)
					{
						this.buyButton.interactable = false;
					} else
					{
						this.buyButton.interactable = true;
					}
				});
			}

			// Same pattern, using code "j" and check index 5.
			if (this.JaeheeOwned) 
				{
					this.jaeheeButton.onClick.AddListener (delegate() 
				{
					UserInterface.ShowPopup (Translation.Get ("store.already_owned_calling_card_jaehee"));
					});
			} else {
				this.jaeheeButton.onClick.AddListener (delegate() 
				{
Manager.Player.SetBuyCallCardSuccessAction(delegate()
					{
						Manager.Player.SetCallCardCount("j");
						this.RefreshStore("j");
					});

					this.cardInfoImage.sprite = Mystic.SpriteControl.Store.GetCardInfoSprite(Constants.NAMES.JAEHEE);
					this.priceText.text = this.JaeheeCallingCard.LocalizedPrice;
					this.cardText.text = Translation.Get ("store.calling_card_jaehee");
					this.buyButton.onClick.RemoveAllListeners ();
					this.buyButton.onClick.AddListener (delegate()
						{
						BillingManager.BuyItem(this.JaeheeCallingCard, Constants.LOGGLY.ACTION.IN_APP.PURCHASED_CALLING_CARD);
						});
					if(this.JaeheeOwned)
					{
						this.buyButton.interactable = false;
					} else
					{
						this.buyButton.interactable = true;
					}
				});
			}
		}


		/// <summary>
		/// Shows the all card's description before any card is clicked or any product list arrives.
		/// </summary>
		public void Awake()
		{
			this.cardText.text = Translation.Get("store.calling_card_all");
		}		
	}
}

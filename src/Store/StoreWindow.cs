/*
 * Runs the store screen. Awake subscribes to the product-list event and hides the window behind a
 * contact notice popup whose callback shows it again. Start wires the close and contact buttons,
 * requests the configured billing products and attaches the billing manager's purchase handler
 * once per process. A non-null product list is handed to both tabs, and OnDestroy, reached through
 * the close button, drops the product-list subscription.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using VoxelBusters.NativePlugins;

using Mystic.Config;
using Mystic.Control;
using Mystic.Localization;

namespace Mystic.Store
{
	public class StoreWindow : MonoBehaviour
	{
		public Button closeButton;
		public Button contactButton;
		public TabControlModule tabControlModule;
		public GameObject widget;

		/// <summary>
		/// Static, so it outlives each window instance: only the first Start attaches the purchase
		/// handler, and later windows reuse that subscription.
		/// </summary>
		private static bool initialized = false;
		
		private void Awake()
		{
			Billing.DidFinishRequestForBillingProductsEvent += OnDidFinishRequestForBillingProducts;
			base.gameObject.SetActive(false);
			UserInterface.ShowPopup (Translation.Get ("help.store.contact"), delegate()
			{
				base.gameObject.SetActive (true);
				return;
			});
		}

		private void Start()
		{
closeButton.onClick.RemoveAllListeners();
			closeButton.onClick.AddListener(delegate()
			{
				Destroy (base.gameObject);
			});
			// 스토어 관련 문의
contactButton.onClick.RemoveAllListeners();
			string confirmContactContents = Translation.Get ("help.store.contact.confirm.1");
			confirmContactContents += Translation.Get ("help.store.contact.confirm.2") + "\n";
			confirmContactContents += Translation.Get ("help.store.contact.confirm.3") + "\n\n";
			confirmContactContents += Translation.Get ("help.store.contact.confirm.4");

// Read once when Start runs: English picks the English contact address and every other language
// falls back to the Korean one.
string locale = Locality.GetLanguage();
			contactButton.onClick.AddListener(delegate
			{
				UserInterface.ShowPopup(confirmContactContents, () =>
				{
					Application.OpenURL(locale == Constants.LOCALE.ENGLISH 
						? Constants.HELP.STORE.ENGLISH.CONTACT
						: Constants.HELP.STORE.KOREAN.CONTACT);
				});
			});
			
		// 스토어 로딩
NPBinding.Billing.RequestForBillingProducts(NPSettings.Billing.Products);
			
				// 아이템 구매요청 리스너
if(!initialized) {
				// Removing before adding means the handler is attached once even if it was already
				// subscribed.
				Billing.DidFinishProductPurchaseEvent -= BillingManager.Instance.OnDidFinishProductPurchase;
				Billing.DidFinishProductPurchaseEvent += BillingManager.Instance.OnDidFinishProductPurchase;
				initialized = true;
			}
		}


		private void OnDidFinishRequestForBillingProducts(
			BillingProduct[] products, string error)
		{
if (products != null)
			{
				tabControlModule.hourglassTab.SetProducts (products);
				tabControlModule.callingCardTab.RefreshProducts (products);
			}
		}

		private void OnDestroy()
		{
			Billing.DidFinishRequestForBillingProductsEvent -= OnDidFinishRequestForBillingProducts;
		}
	}
}

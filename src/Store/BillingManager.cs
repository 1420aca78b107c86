using UnityEngine;
using VoxelBusters.NativePlugins;

using Mystic.Config;
using Mystic.Control;
using Mystic.Layout;
using Mystic.Localization;

namespace Mystic.Store
{
	/// <summary>
	/// Buys store products through the billing service. When the service's purchase event comes,
	/// a paid product is handed to the player's account and every transaction is logged.
	/// </summary>
	public class BillingManager
	{
		private static BillingManager instance;

		/// <summary>
		/// The log action of the purchase in progress, logged with its transaction.
		/// </summary>
		private string logglyAction;

		/// <summary>
		/// Subscribes to the purchase event on creation, so a purchase outside the store window
		/// (the chat's max speed) is handled too; StoreWindow's own subscription replaces this one.
		/// </summary>
		private BillingManager()
		{
			Billing.DidFinishProductPurchaseEvent += OnDidFinishProductPurchase;
		}

		public static BillingManager Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new BillingManager();
				}
				return instance;
			}
		}

		public static void BuyItem(BillingProduct product, string logglyAction)
		{
			Instance.logglyAction = logglyAction;
			Loggly.LogNotice(Constants.LOGGLY.NOTICE.BUY_START, logglyAction, product.ProductIdentifier);
			NPBinding.Billing.BuyProduct(product);
		}

		public void OnDidFinishProductPurchase(BillingTransaction transaction)
		{
			Loggly.LogTransaction(transaction.TransactionState.ToString(), logglyAction, transaction);

			if (transaction.TransactionState == eBillingTransactionState.PURCHASED)
			{
				Cloud.Manager.AddProductByTransaction(transaction, delegate
				{
					Tray.RefreshHeartHourglassDisplayValues();
					UserInterface.ShowPopup(Translation.Get("general.success"));
				});
			}
			else
			{
				// Time frozen for the purchase (the chat's max speed) runs again.
				if (Time.timeScale < 1f)
				{
					Time.timeScale = 1f;
				}
				UserInterface.ShowPopup(Translation.Get("general.faild"));
			}
		}
	}
}

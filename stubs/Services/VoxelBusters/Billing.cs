// Stand-in for the VoxelBusters native plug-in's billing service (VoxelBusters.NativePlugins): an
// app store that can't be had here. Asked for products, it answers with those the settings list;
// every purchase ends unpaid, with the failed transaction event in a later frame. Only test code may set
// Billing.StandInPaid, to have purchases end paid.
using System;
using System.Collections;

namespace VoxelBusters.NativePlugins
{
	public enum eBillingTransactionState
	{
		PURCHASED,
		FAILED
	}

	public enum eBillingTransactionVerificationState
	{
		NOT_CHECKED,
		SUCCESS
	}

	public delegate void RequestForBillingProductsCompletion(BillingProduct[] _products, string _error);

	public delegate void ProductPurchaseCompletion(BillingTransaction _transaction);

	public class BillingProduct
	{
		public BillingProduct(string productIdentifier, string localizedPrice)
		{
			ProductIdentifier = productIdentifier;
			LocalizedPrice = localizedPrice;
		}

		public string ProductIdentifier { get; private set; }
		public string LocalizedPrice { get; private set; }
	}

	public class BillingTransaction
	{
		public string ProductIdentifier { get; internal set; }
		public DateTime TransactionDateUTC { get; internal set; }
		public DateTime TransactionDateLocal { get; internal set; }
		public string TransactionIdentifier { get; internal set; }
		public string TransactionReceipt { get; internal set; }
		public eBillingTransactionState TransactionState { get; internal set; }
		public eBillingTransactionVerificationState VerificationState { get; internal set; }
		public string Error { get; internal set; }
	}

	public class Billing
	{
		/// <summary>False: every purchase ends unpaid. Nothing outside tests/ sets it.</summary>
		public static bool StandInPaid;

		public static event RequestForBillingProductsCompletion DidFinishRequestForBillingProductsEvent;
		public static event ProductPurchaseCompletion DidFinishProductPurchaseEvent;

		public void RequestForBillingProducts(BillingProduct[] _products)
		{
			if (DidFinishRequestForBillingProductsEvent != null)
				DidFinishRequestForBillingProductsEvent(_products, null);
		}

		public void BuyProduct(BillingProduct _product)
		{
			DateTime now = DateTime.UtcNow;
			BillingTransaction transaction = new BillingTransaction
			{
				ProductIdentifier = _product.ProductIdentifier,
				TransactionDateUTC = now,
				TransactionDateLocal = now.ToLocalTime()
			};
			if (StandInPaid)
			{
				transaction.TransactionState = eBillingTransactionState.PURCHASED;
				transaction.VerificationState = eBillingTransactionVerificationState.SUCCESS;
				transaction.TransactionIdentifier = Guid.NewGuid().ToString("N");
			}
			else
			{
				transaction.TransactionState = eBillingTransactionState.FAILED;
				transaction.VerificationState = eBillingTransactionVerificationState.NOT_CHECKED;
				transaction.Error = "The purchase was not paid: no app store serves this machine.";
			}
			// The store answers in a later frame, once its purchase dialog has closed; the plug-in's
			// object carries the wait.
			NPBinding.NotificationService.StartCoroutine(Answer(transaction));
		}

		static IEnumerator Answer(BillingTransaction transaction)
		{
			yield return null;
			if (DidFinishProductPurchaseEvent != null)
				DidFinishProductPurchaseEvent(transaction);
		}
	}
}

// Stand-in for the VoxelBusters native plug-in's entry points (VoxelBusters.NativePlugins): NPBinding,
// which hands out the billing and notification services, and NPSettings, the settings asset that
// the editor fills (here the start program fills its product list).
namespace VoxelBusters.NativePlugins
{
	public static class NPBinding
	{
		static readonly Billing billing = new Billing();

		public static Billing Billing
		{
			get { return billing; }
		}

		public static NotificationService NotificationService
		{
			get { return NotificationService.Instance; }
		}
	}

	public static class NPSettings
	{
		static readonly BillingSettings billing = new BillingSettings();

		public static BillingSettings Billing
		{
			get { return billing; }
		}
	}

	public class BillingSettings
	{
		/// <summary>The store's products; the start program sets them.</summary>
		public BillingProduct[] Products { get; set; }
	}
}

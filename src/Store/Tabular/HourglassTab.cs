/*
 * Wires the hourglass store tab's six buttons. One button trades hearts for a single hourglass
 * through the cloud manager. The other five start store purchases for billing products matched by
 * identifier. SetProducts must be called with the fetched product array before those five buttons
 * do anything. It can be called again, because each button it wires drops its earlier runtime
 * listeners first.
 */
using Mystic.Component.Tabular;
using Mystic.Config.Constants;
using Mystic.Control;
using Mystic.Layout;
using VoxelBusters.NativePlugins;
using System.Linq;
using UnityEngine.UI;

namespace Mystic.Store.Tabular
{
    public class HourglassTab : BaseTab
    {
        /// <summary>
        /// Button that pays with hearts instead of going through the store; SetProducts always
        /// rewires it, even when none of the packs are found.
        /// </summary>
        public Button oneHourglassButton;
        public Button thirtyHourglassesButton;
        public Button oneHundredHourglassesButton;
        public Button threeHundredHourglassesButton;
        public Button oneThousandHourglassesButton;
        public Button twoThousandHourglassesButton;

        /// <summary>
        /// Looks up each hourglass pack by its ProductIdentifier and keeps the first match.
        /// FirstOrDefault yields null for a pack absent from the array, and that pack's button then
        /// keeps whatever listeners it already had.
        /// </summary>
        public void SetProducts(BillingProduct[] products)
        {
            // A null products array makes the List constructor throw before any button is touched.
            var productsList = new System.Collections.Generic.List<BillingProduct>(products);

            // Fixed heart price of the single hourglass, passed to the confirmation text, the
            // popup and the consume call, so the price shown and the amount charged stay equal.
            var heartsNeeded = 100;

            var h30 = productsList
                .Where(x => x.ProductIdentifier == IN_APP.HOURGLASS.IDENTIFIER.THIRTY_HOURGLASS)
                .FirstOrDefault();

            var h100 = productsList
                .Where(x => x.ProductIdentifier == IN_APP.HOURGLASS.IDENTIFIER.ONE_HUNDRED_HOURGLASS)
                .FirstOrDefault();

            var h300 = productsList
                .Where(x => x.ProductIdentifier == IN_APP.HOURGLASS.IDENTIFIER.THREE_HUNDRED_HOURGLASS)
                .FirstOrDefault();

            var h1000 = productsList
                .Where(x => x.ProductIdentifier == IN_APP.HOURGLASS.IDENTIFIER.ONE_THOUSAND_HOURGLASS)
                .FirstOrDefault();

            var h2000 = productsList
                .Where(x => x.ProductIdentifier == IN_APP.HOURGLASS.IDENTIFIER.TWO_THOUSAND_HOURGLASS)
                .FirstOrDefault();

            // RemoveAllListeners clears only listeners added from code, so repeated SetProducts
            // calls do not stack duplicate handlers; listeners set in the Inspector stay.
            oneHourglassButton.onClick.RemoveAllListeners();
            oneHourglassButton.onClick.AddListener(() =>
            {
                // The flow is a confirmation popup, then a soft loading view, then the cloud call.
                // Both the success and failure callbacks close that loading view.
                UserInterface.ShowPopup(string.Format(Localization.Translation.Get
                    ("store.buy_hourglass"), heartsNeeded), () =>
                {
                    var softLoading = UserInterface.ShowAndGetSoftLoadingView
                        (Localization.Translation.Get("loading.save_data"));

                    Cloud.Manager.ConsumeHeartsForHourglass(heartsNeeded, () =>
                    {
                        // Built inside the success callback, so LTH and Heart are read after the
                        // hearts were spent.
                        var log = string.Format("LTH: {0}, Hearts {1}",
                            Cloud.Manager.Player.User.LTH.ToString(),
                            Cloud.Manager.Player.Heart.ToString());

                        Loggly.LogNotice(LOGGLY.NOTICE.HEART_USE, log);
                        // Refreshes the tray so the displayed heart and hourglass counts match the
                        // new totals.
                        Tray.RefreshHeartHourglassDisplayValues();

                        UserInterface.ShowPopup(Localization.Translation.Get
                            ("general.success"));

                            softLoading.CloseDown();
                    }, () =>
                    {
                            softLoading.CloseDown();
                    });
                }, null, heartsNeeded);
            });

            // Each closure captures its own product object, so a later SetProducts call rebinds
            // the button to the newly fetched product.
            if (h30 != null)
            {
                thirtyHourglassesButton.onClick.RemoveAllListeners();
                thirtyHourglassesButton.onClick.AddListener(() =>
                {
                    BillingManager.BuyItem(h30, LOGGLY.ACTION.IN_APP.PURCHASED_HOURGLASSES);
                });
            }

            if (h100 != null)
            {
                oneHundredHourglassesButton.onClick.RemoveAllListeners();
                oneHundredHourglassesButton.onClick.AddListener(() =>
                {
                    BillingManager.BuyItem(h100, LOGGLY.ACTION.IN_APP.PURCHASED_HOURGLASSES);
                });
            }

            if (h300 != null)
            {
                threeHundredHourglassesButton.onClick.RemoveAllListeners();
                threeHundredHourglassesButton.onClick.AddListener(() =>
                {
                    BillingManager.BuyItem(h300, LOGGLY.ACTION.IN_APP.PURCHASED_HOURGLASSES);
                });
            }

            if (h1000 != null)
            {
                oneThousandHourglassesButton.onClick.RemoveAllListeners();
                oneThousandHourglassesButton.onClick.AddListener(() =>
                {
                    BillingManager.BuyItem(h1000, LOGGLY.ACTION.IN_APP.PURCHASED_HOURGLASSES);
                });
            }

            if (h2000 != null)
            {
                twoThousandHourglassesButton.onClick.RemoveAllListeners();
                twoThousandHourglassesButton.onClick.AddListener(() =>
                {
                    BillingManager.BuyItem(h2000, LOGGLY.ACTION.IN_APP.PURCHASED_HOURGLASSES);
                });
            }
        }
    }
}

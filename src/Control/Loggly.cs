/*
 * Sends fire-and-forget analytics records about hourglass balances, notices and store purchases to
 * an HTTP endpoint built from Constants.LOGGLY.BASE_URL plus the current player's user ID. Each
 * public Log method lazily creates one hidden, scene-persistent MonoBehaviour so there is
 * something to run a coroutine on, fills a WWWForm, and starts PostLog, which posts the form and
 * ignores the reply. The balance before a purchase is kept in static state: call
 * SavePretransactionHourglasses before the change and LogHourglass after it, or hg_before carries
 * whatever was saved last (zero if nothing was).
 */
namespace Mystic.Control {
    using UnityEngine;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using VoxelBusters.NativePlugins;
    using VoxelBusters.Utility;

    using Mystic.Cloud;
    using Mystic.Control;

    using Constants = Mystic.Config.Constants;

    public class Loggly : MonoBehaviour {
        /// <summary>
        /// Set only by SavePretransactionHourglasses and never reset, so two LogHourglass calls
        /// without a save in between report the same hg_before.
        /// </summary>
        static int pretransactionHourglassAmount;
        static Loggly instance;
        static GameObject holder;

        /// <summary>
        /// Creates the carrier GameObject on first use and marks it DontDestroyOnLoad so posts
        /// already started keep running across scene changes; later calls reuse the same instance.
        /// </summary>
        static Loggly Instance
        {
            get
            {
                if (instance == null)
                {
                    holder = new GameObject("Loggly");
                    instance = holder.AddComponent<Loggly>();
                    DontDestroyOnLoad(holder);
                }
                return instance;
            }
        }

        public static void LogHourglass(int newAmount, string action, string product = null) {
            // Touching Instance guarantees the static instance field is set before StartCoroutine
            // below uses it.
            GetInstance();

            string userID = Mystic.Cloud.Manager.Player.User.ID;
            // A null or empty action means nothing is sent; the other arguments are not checked.
            if (!string.IsNullOrEmpty(action)) {
                WWWForm form = new WWWForm();

                form.AddField("hg_before", pretransactionHourglassAmount);
                form.AddField("hg_after", newAmount);
                form.AddField("action", action);
                if (!string.IsNullOrEmpty(product)) {
                    form.AddField("product", product);
                }

                instance.StartCoroutine(PostLog(userID, form));
            }
        }

        public static void LogNotice(string notice, string action, string product = null, string tranjactionId = null) {
            GetInstance();

            string userID = Mystic.Cloud.Manager.Player.User.ID;
            if (!string.IsNullOrEmpty(action)) {
                WWWForm form = new WWWForm();

                form.AddField("notice", notice);
                form.AddField("action", action);
                if (!string.IsNullOrEmpty(product)) {
                    form.AddField("product", product);
                }
                if (!string.IsNullOrEmpty(tranjactionId)) {
                    form.AddField("tranjactionId", tranjactionId);
                }

                instance.StartCoroutine(PostLog(userID, form));
            }
        }

        public static void LogTransaction(string status, string action, BillingTransaction transaction) {
            GetInstance();

            string userID = Mystic.Cloud.Manager.Player.User.ID;
            // Nothing is sent without both an action and a transaction; optional string fields are
            // added only when non-null, while the two dates are always written.
            if (!string.IsNullOrEmpty(action) && transaction != null) {
                WWWForm form = new WWWForm();

                form.AddField("status", status);
                form.AddField("action", action);
                if (transaction.ProductIdentifier != null) {
                    form.AddField("product_identifier", transaction.ProductIdentifier);
                }

                // If reading either state throws, only the message goes to the Unity console and
                // the form is still posted, lacking any state field not yet added.
                try {
                    form.AddField("transaction_state", transaction.TransactionState.ToString());
                    form.AddField("verification_state", transaction.VerificationState.ToString());
                }
                catch (Exception ex) {
                    Debug.Log(ex.Message);
                }
                form.AddField("transaction_date_utc", transaction.TransactionDateUTC.ToString());
                form.AddField("transaction_date_local", transaction.TransactionDateLocal.ToString());
                if (transaction.TransactionIdentifier != null) {
                    form.AddField("transaction_identifier", transaction.TransactionIdentifier);
                }
                if (transaction.TransactionReceipt != null) {
                    form.AddField("transaction_receipt", transaction.TransactionReceipt);
                }
                if (transaction.Error != null) {
                    form.AddField("error", transaction.Error.GetPrintableString());
                }

                instance.StartCoroutine(PostLog(userID, form));
            }
        }

        public static void SavePretransactionHourglasses(int amount) {
            pretransactionHourglassAmount = amount;
        }

        /// <summary>
        /// The request is awaited by yielding the WWW and is then disposed; the response and any
        /// error are not inspected.
        /// </summary>
        static IEnumerator PostLog(string userId, WWWForm form) {
            // POST Log
            using (WWW w = new WWW(Constants.LOGGLY.BASE_URL + userId, form)) {
                yield return w;
            }
        }

        static Loggly GetInstance() {
            return Instance;
        }
    }
}

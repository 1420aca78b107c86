/*
 * Sets up the party scene. Awake feeds the parsed comments and the player's good-rated emails to
 * GuestDisplay before its Start and Update read them, and starts the music. OnDestroy unloads the
 * guest bundle.
 */
using Mystic.Cloud;
using Mystic.Component;
using Mystic.Config;
using Mystic.Control;
using Mystic.RfaParty.Component;
using UnityEngine;
using UnityEngine.UI;

namespace Mystic.RfaParty {
	public class BoardManager : MonoBehaviour {

		public GuestDisplay guestDisplay;
		public GameObject introDisplay;

		ArchiveManager archiveManager;

		void Awake() {
			archiveManager = new ArchiveManager ();

			guestDisplay.Comments = archiveManager.Comments;
			guestDisplay.Emails = Manager.Player.BuildGoodRatedEmails ();

			Audio.PlayBgm(Constants.AUDIO.BGM.G);
		}

		void OnDestroy() {
			AssetBundleManager.Unload(Constants.ASSET_BUNDLE.GUEST);
		}
	}
}

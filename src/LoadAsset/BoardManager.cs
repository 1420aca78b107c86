/*
 * Runs the start-screen content update: lists the cloud objects under the asset prefix for this
 * platform, keeps only the bundles that are new or have a newer timestamp, and asks the player
 * before downloading. Fewer than 12 downloads run as one sequential chain; larger sets are split
 * into three or four lists, each run as its own chain. The chains share one download counter that
 * drives the progress bar, and CheckPercentage polls that bar to learn when everything is done. It
 * then loads the sound and text bundles and opens the next scene. In developer mode, debug buttons
 * and a soft loading view replace the progress bar.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using Amazon.S3.Model;

using Mystic.Component;
using Mystic.Threading;
using static Mystic.Cloud.Manager;
using Mystic.Storage;
using Mystic.Storage.Cache;
using Mystic.Localization;
using Mystic.Config;
using Mystic.Control;

using TMPro;


namespace Mystic.LoadAsset
{

	public class BoardManager : MonoBehaviour
	{

		public Text dataText;

		public Button loadBundlesButton;

		public Button deleteBundlesButton;

		public Button deletePersistentButton;

        public Button continueButton;

		public Button clearCacheButton;


		//loading screen
		public Button loadingView_updateCheckButton;
		public Button loadingView_deleteBundlesButton;
		public Button loadingView_cancleButton;

		public GameObject loadingView;

		public GameObject statusBar;



        /// <summary>
        /// Shared by every download chain. It is incremented once when downloads start and once per
        /// finished bundle, so it stays one ahead of the number of completed bundles.
        /// </summary>
        private int _downloadCount = 0;
		private int _objectCount = 0;

		/// <summary>
		/// The finished count is compared with the running count only in developer mode, to tell
		/// when every chain has emptied its list.
		/// </summary>
		private int _threadsRunning = 0;
		private int _threadsFinished = 0;

		/// <summary>
		/// Read at the start of every LoadNextObject step. When true, each chain stops before
		/// taking its next object and resets the shared counters. The update-check button sets it
		/// back to false before checking again.
		/// </summary>
		private bool downloadCandle = false;

		private bool _cleanCalled = false;

		private SoftLoadingView _loadingView = null;



		public TextMeshProUGUI title;
		public TextMeshProUGUI description;

		public Text prograss;
		public Text prograsValue;
		public Text checkUpdate;

		public Text deleteAllData;
		
		public Image percentageBar;
		
		public Image envelpe; //checkImage




		/// <summary>
		/// Selects between the debug buttons with a soft loading view and the normal screen with a
		/// percentage bar.
		/// </summary>
		private bool developerMode = false;

		private float PerentResult;

		void Start()
		{
			checkUpdate.text = Translation.Get("loading.game_data_check_update");
			deleteAllData.text = Translation.Get("loading.game_data_delete_all_data");

			if (developerMode)
			{
				this.loadingView.gameObject.SetActive(false);

				dataText.text = string.Empty;

				Screen.sleepTimeout = SleepTimeout.NeverSleep;

				loadBundlesButton.onClick.AddListener(() => {
                    UserInterface.ShowPopup(Translation.Get("general.download_warning"), () => {
                        LoadS3Objects();
                    });
				});

				deleteBundlesButton.onClick.AddListener(() => {
					UserInterface.ShowPopup("Delete all downloaded bundles?", () => {
						Mystic.Storage.Control.Remove(Mystic.Native.Manager.GetPersistentPath() + "/asset-version.bin");
						Mystic.Storage.Control.RemoveDirectory(Mystic.Native.Manager.GetPersistentPath() + "/asset-bundles");
					});
				});

				deletePersistentButton.onClick.AddListener(() => {
					UserInterface.ShowPopup("Delete all persistent data?", () => {
						Mystic.Storage.Control.RemoveDirectory(Mystic.Native.Manager.GetPersistentPath() + "/persistent");
					});
				});

                continueButton.onClick.AddListener(() => {
                    LoadNextLevel();
                });

                clearCacheButton.onClick.AddListener(() => {
                    Screen.sleepTimeout = SleepTimeout.SystemSetting;
                    UserInterface.ShowPopup("Cache cleared!");
                    Caching.CleanCache();
                });
			}
			else {

				// The screen is kept awake while checking and downloading. Every path that leaves
				// the scene sets it back to the system setting first.
				Screen.sleepTimeout = SleepTimeout.NeverSleep;
				this.loadingView.gameObject.SetActive(true);

				title.text = Translation.Get("loading.game_data_title");
				description.text = Translation.Get("loading.game_data_description_check");
				prograss.text = Translation.Get("loading.game_data_prograss");

				loadingView_updateCheckButton.onClick.AddListener(() => {
					description.text = Translation.Get("loading.game_data_description_check");
					loadingView_updateCheckButton.gameObject.SetActive(false);
					loadingView_deleteBundlesButton.gameObject.SetActive(false);
					envelpe.gameObject.SetActive(true);
					downloadCandle = false;
					CheckUpdate();
				});

				loadingView_deleteBundlesButton.onClick.AddListener(() => {
					UserInterface.ShowPopup("Delete all downloaded bundles?", () => {
						Mystic.Storage.Control.Remove(Mystic.Native.Manager.GetPersistentPath() + "/asset-version.bin");
						Mystic.Storage.Control.RemoveDirectory(Mystic.Native.Manager.GetPersistentPath() + "/asset-bundles");
						UserInterface.ShowPopup("Complete!");
					});
				});

				CheckUpdate();
			}
		}

		/// <summary>
		/// Converts a count into a bar fill and a label. For example, 5 of 10 gives 50, a label of
		/// "50%" and a fill of 0.5. Values above 100 are clamped to 100.
		/// </summary>
		public void SetPercentage(int prograss, int baseValue) {
			PerentResult = 0;
			PerentResult = (float)prograss / baseValue * 100;
		
			if ((int)PerentResult > 100) {
				PerentResult = 100;
			}

			// An exact match shows 99.9 instead of 100. Because _downloadCount runs one ahead,
			// only the last finished bundle pushes the ratio past 100 and shows "100%". With 5
			// bundles the bar starts at 1/5 (20%), reaches 5/5 (99.9%) after four downloads, and
			// reaches 6/5, clamped to 100, after the fifth.
			if (prograss == baseValue) {
				PerentResult = 99.9f;
			}

			if (PerentResult >= 100) {
				prograsValue.text = "100%";
			} else {
				prograsValue.text = (PerentResult).ToString("0.##") + "%";
			}

			percentageBar.GetComponent<Image> ().fillAmount = PerentResult * 0.01f;
		}

		/// <summary>
		/// Polls the shared percentage once per second. In normal mode this is the only completion
		/// check, because LoadNextObject counts finished chains only in developer mode. After
		/// reaching 100 it waits two seconds, then shows a popup whose confirm action continues to
		/// the next scene.
		/// </summary>
		public IEnumerator CheckPercentage()
		{
			while (true)
			{
				if (PerentResult >= 100)
				{
					yield return new WaitForSeconds(2.0f);
					UserInterface.ShowPopup("Finished!", () => {
						Screen.sleepTimeout = SleepTimeout.SystemSetting;
						LoadNextLevel();
					}, null, -1, false, false, true);
					break;
				}
				yield return new WaitForSeconds(1.0f);

			}
		}

		/// <summary>
		/// Filters the listing first. If any known bundle changed version, it clears Unity's cache
		/// before downloading. When nothing needs downloading, normal mode goes straight to the
		/// next scene.
		/// </summary>
		private void CheckUpdate(){
			Player.GetS3ObjectsAsync(Constants.AWS.S3.DIRECTORY.AB_PREFIX + "/" + Constants.AWS.S3.DIRECTORY.PLATFORM, (s3objects) =>
				{
					var cleanCache = FilterNeededObjects(ref s3objects);
					_objectCount = s3objects.Count;

					if(cleanCache)
						Caching.CleanCache();

					if(_objectCount > 0)
					{
						// Below 12 objects a single chain is used. From 12 up, DivideDownloadLists
						// gets a slice size of at least 4, which yields three or four lists.
						if (_objectCount < 12)
						{
							UserInterface.ShowPopup(Translation.Get("general.download_warning"), () => {
								StartCoroutine(CheckPercentage());
								if (developerMode)
								{
									_threadsRunning = 1;
									_loadingView = UserInterface.ShowAndGetSoftLoadingView(string.Format("Downloading {0}/{1} packages", ++_downloadCount, this._objectCount));
								}
								else
								{
									_threadsRunning = 1;
									statusBar.SetActive(true);
									SetPercentage(++_downloadCount, this._objectCount);
								}

								LoadNextObject(s3objects, 0);
							}, () => {
                            // When the player declines, the check and delete buttons come back so
                            // the player can retry.
                            envelpe.gameObject.SetActive(false);
                            loadingView_updateCheckButton.gameObject.SetActive(true);
                            loadingView_deleteBundlesButton.gameObject.SetActive(true);
                                statusBar.SetActive(false);
                            });
						}
						else
						{
							description.text = Translation.Get("loading.game_data_description_download");
							UserInterface.ShowPopup(Translation.Get("general.download_warning"), () => {
								StartCoroutine(CheckPercentage());
								if (developerMode)
								{
									_loadingView = UserInterface.ShowAndGetSoftLoadingView(string.Format("Downloading {0}/{1} packages", ++_downloadCount, this._objectCount));
								}
								else
								{	
									statusBar.SetActive(true);
									SetPercentage(++_downloadCount, this._objectCount);
								}
								// queue object download lists into 3 separate threads
							QueueMultipleDownloadLists(s3objects);
							}, () => {
								envelpe.gameObject.SetActive(false);
								loadingView_updateCheckButton.gameObject.SetActive(true);
								loadingView_deleteBundlesButton.gameObject.SetActive(true);
								statusBar.SetActive(false);
							});
						}
					}
					else{
						if(developerMode)
							UserInterface.ShowPopup("Nothing to update!");
						else{
							Screen.sleepTimeout = SleepTimeout.SystemSetting;
							LoadNextLevel();
						}
					}
				});
		}

		/// <summary>
		/// Runs the same filtering and split as CheckUpdate, but without a confirmation popup or
		/// the percentage watcher.
		/// </summary>
		private void LoadS3Objects()
		{
			Player.GetS3ObjectsAsync(Constants.AWS.S3.DIRECTORY.AB_PREFIX + "/" + Constants.AWS.S3.DIRECTORY.PLATFORM, (s3objects) =>
				{
					var cleanCache = FilterNeededObjects(ref s3objects);
					_objectCount = s3objects.Count;
					
					if(cleanCache)
						Caching.CleanCache();

                    SetPercentage(_downloadCount, this._objectCount);
					
					if(_objectCount > 0)
					{
						if(developerMode)
							_loadingView = UserInterface.ShowAndGetSoftLoadingView(string.Format("Downloading {0}/{1} packages", ++_downloadCount, this._objectCount));
						else
                            SetPercentage(++_downloadCount, this._objectCount);
						
						if(_objectCount < 12)
						{
							_threadsRunning = 1;
							LoadNextObject(s3objects, 0);
						}
						else
						{
							// queue object download lists into 3 separate threads
							QueueMultipleDownloadLists(s3objects);
						}
					}
					else
					{
						if(developerMode)
							UserInterface.ShowPopup("Nothing to update!");
						else{
							Screen.sleepTimeout = SleepTimeout.SystemSetting;
							LoadNextLevel();
						}
					}
				});
		}

		/// <summary>
		/// Downloads the head of the list, and its completion callback calls this method again with
		/// the same list. Each call chain therefore downloads its list one bundle at a time, and
		/// the list is consumed as it goes.
		/// </summary>
		private void LoadNextObject(List<S3Object> s3objects, int threadNumber)
		{	
			if(downloadCandle)
			{	
				_downloadCount = 0;
				_threadsRunning = 0;
				_threadsFinished = 0;
			}
			else
			{	
				if (s3objects.Count > 0)
				{
					var s3object = s3objects[0];
					s3objects.RemoveAt(0);

					var key = s3object.Key;
					var timestamp = Boilerplate.ConvertToShortTimestamp(s3object.LastModified);

					dataText.text = string.Format("file: {0}\n timestamp: {1}\n thread:{2}", key, timestamp, threadNumber);

					// In developer mode a missing loading view stops the chain. In normal mode
					// _loadingView stays null, so this check and the cancel check are skipped.
					if (this._loadingView == null && developerMode)
					{
						_downloadCount = 0;
						_threadsRunning = 0;
						_threadsFinished = 0;
					}
					else
					{
						if (this._loadingView != null && this._loadingView.IsCancelled)
						{
							_downloadCount = 0;
							_threadsRunning = 0;
							_threadsFinished = 0;
							_loadingView.Oblirerate();
						}
						else
						{
							// The bundle's version and download count are saved only after caching
							// finishes, so an interrupted download is picked up again by the next
							// version comparison.
							StartCoroutine(AssetBundleManager.CacheBundle(s3object.Key, timestamp, () => {
								if (developerMode)
								{
									this._loadingView.SetStatusText(string.Format("Downloading {0}/{1} packages", ++_downloadCount, this._objectCount));
								}
								else
								{
                                    SetPercentage(++_downloadCount, this._objectCount);
								}

								AssetBundleManager.SaveBundleVersion(s3object.Key, timestamp);
								AssetBundleManager.SaveBundleDownloadCount(s3object.Key);
								LoadNextObject(s3objects, threadNumber);
							}));
						}
					}
				}
				else
				{
					// An empty list marks this chain as finished. Only the last chain to finish in
					// developer mode closes the view and shows the finish popup.
					if (this._loadingView != null && developerMode)
					{
						_threadsFinished += 1;

						if (_threadsFinished >= _threadsRunning)
						{
							this._loadingView.Oblirerate();
							_downloadCount = 0;
							_threadsRunning = 0;
							_threadsFinished = 0;


							UserInterface.ShowPopup("Finished!", () => {
								Screen.sleepTimeout = SleepTimeout.SystemSetting;
								LoadNextLevel();
							}, null, -1, false, false, true);
						}
					}
				}
			}
		}

		/// <summary>
		/// Each list gets its own chain, numbered 0 to 3 for the debug text. _threadsRunning is set
		/// to match the list count so the finished-chain check knows when all chains are done.
		/// </summary>
		private void QueueMultipleDownloadLists(List<S3Object> s3objects)
		{
			var downloadLists = DivideDownloadLists(s3objects);

			MainThread.EnqueueAction(() => LoadNextObject(downloadLists[0], 0));
			MainThread.EnqueueAction(() => LoadNextObject(downloadLists[1], 1));
			MainThread.EnqueueAction(() => LoadNextObject(downloadLists[2], 2));
			
			this._threadsRunning = 3;

			if (downloadLists.Count > 3)
			{
				this._threadsRunning = 4;
				MainThread.EnqueueAction(() => LoadNextObject(downloadLists[3], 3));
			}
		}

		/// <summary>
		/// SFX is loaded first, and the language suffix is read only after that. The bridge text
		/// bundle takes no suffix, but the phone, profile, scenario and message text bundles have
		/// the suffix appended to their names. The scene is loaded only after all of them finish.
		/// </summary>
		private IEnumerator LoadAndContinue()
		{
			GamePlay.UseAssetBundle = true;
			GamePlay.UseTextAssetBundle = true;

			var language = string.Empty;

			UserInterface.ShowAndGetSoftLoadingView( Translation.Get("loading.load_asset_sfx") );
			yield return StartCoroutine(AssetBundleManager.LoadBundle(Constants.ASSET_BUNDLE.SFX));
			language = AssetBundleManager.GetLanguageSuffix();


			UserInterface.ShowAndGetSoftLoadingView(Translation.Get("loading.load_asset_scenario"));
			yield return StartCoroutine(AssetBundleManager.LoadBundle(Constants.ASSET_BUNDLE.TEXT_BRIDGE));
			yield return StartCoroutine(AssetBundleManager.LoadBundle(Constants.ASSET_BUNDLE.TEXT_PHONE + language));
			yield return StartCoroutine(AssetBundleManager.LoadBundle(Constants.ASSET_BUNDLE.TEXT_PROFILE + language));
			yield return StartCoroutine(AssetBundleManager.LoadBundle(Constants.ASSET_BUNDLE.TEXT_SCENARIO + language));
			yield return StartCoroutine(AssetBundleManager.LoadBundle(Constants.ASSET_BUNDLE.TEXT_MESSAGES + language));

			Level.LoadScene(Constants.LEVELS.NAME, true);
		}

		private void LoadNextLevel()
		{            
			this.StartCoroutine(LoadAndContinue());
		}

		/// <summary>
		/// Slices off partitionSize items at a time and empties the input list in the process. For
		/// 14 objects the slice size is 4, which gives lists of 4, 4, 4 and 2.
		/// </summary>
		private List<List<S3Object>> DivideDownloadLists(List<S3Object> s3objects)
		{
			var partitionSize = s3objects.Count / 3;
			List<List<S3Object>> result = new List<List<S3Object>>();

			while (s3objects.Count > 0)
			{
				var sliceAmount = s3objects.Count < partitionSize ? s3objects.Count : partitionSize;

				result.Add(s3objects.GetRange(0, sliceAmount));
				s3objects.RemoveRange(0, sliceAmount);
			}

			return result;
		}

		/// <summary>
		/// Replaces the caller's list with the objects to download. It returns true only when an
		/// already-recorded bundle has a different timestamp, which is the signal to clear the
		/// cache. New bundles are added without requesting a cache clear.
		/// </summary>
		private bool FilterNeededObjects(ref List<S3Object> s3objects)
		{
			var assetVersionArbiter = AssetVersionArbiter.Load();
			var counter = 0;
			var result = new List<S3Object>();
			var clean = false;

			foreach (var s3object in s3objects)
			{ 
				// Objects whose key does not contain ".m" are always dropped.
				if(s3object.Key.Contains(".m"))
				{
					var key = AssetBundleManager.ExtractRawBundleName(s3object.Key);
					
					if(assetVersionArbiter.ContainsKey(key))
					{
						var fileVersion = assetVersionArbiter[key];
						var newVersion = Boilerplate.ConvertToShortTimestamp(s3object.LastModified);

						if(fileVersion != newVersion)
						{
							if(CheckBundleAdd(key))
							{
								clean = true;
								result.Add(s3object);
							}
						}
					}
					else
					{
						if(CheckBundleAdd(key))
						{
							result.Add(s3object);
						}
					}
				}

				counter++;
			}


			s3objects = result;
			return clean;
		}

		/// <summary>
		/// Voice-scenario bundles are always excluded. Phone-voice and CG bundles are kept only
		/// when they match the first entry of the current save's Route. Every other bundle is kept.
		/// </summary>
		private bool CheckBundleAdd(string bundleName)
		{
			var voiceScenarioBunbles = Constants.ASSET_BUNDLE.VOICE_SCENARIO_BUNBLES;
			var voicePhoneBunbles = Constants.ASSET_BUNDLE.VOICE_PHONE_BUNBLES;
			var CgBunbles = Constants.ASSET_BUNDLE.CG_BUNBLES;

			foreach(KeyValuePair<string, List<string>> SVB in voiceScenarioBunbles)
			{
				for(int i=0; i < SVB.Value.Count; i++)
				{
					if(bundleName.Contains( Constants.ASSET_BUNDLE.DIRECTORY.VN_VOICE + "/" + SVB.Value[i]))
					{
						return false;
					}
				}
			}

			foreach(KeyValuePair<string, List<string>> PVB in voicePhoneBunbles)
			{
				for(int i=0; i < PVB.Value.Count; i++)
				{
					if(bundleName.Contains( Constants.ASSET_BUNDLE.DIRECTORY.PHONE_VOICE + "/" + PVB.Value[i]))
					{
						// A phone-voice entry is kept only if it contains Route[0] followed by
						// "1", "2" or "b".
						if(!PVB.Value[i].Contains(Player.CurrentSaveState.Route[0] + "1"))
						{
							if(!PVB.Value[i].Contains(Player.CurrentSaveState.Route[0] + "2"))
							{
								if(!PVB.Value[i].Contains(Player.CurrentSaveState.Route[0] + "b"))
								{
									return false;
								}
							}
						}
					}
				}
			}

			foreach(KeyValuePair<string, List<string>> CG in CgBunbles)
			{
				for(int i=0; i < CG.Value.Count; i++)
				{
					if(bundleName.Contains( Constants.ASSET_BUNDLE.DIRECTORY.CG_TEXTURE + "/" + CG.Value[i]))
					{
						// A CG entry is kept only if it contains Route[0] anywhere in its name.
						if(!CG.Value[i].Contains(Player.CurrentSaveState.Route[0]))
						{
							return false;
						}
					}
				}
			}

			return true;
		
		}

	}

}

/*
 * Checks a storage bucket for asset bundle objects that this device lacks or holds at an older
 * version, then downloads them with a progress bar and ends in a success or cancel action. The
 * filter keeps only objects whose third path segment is in bundleNames and, when the count check
 * is on, skips changed files already fetched more than three times. Under twelve objects run as
 * one sequential chain, larger sets split into three or four chains that share one counter. Call
 * setSuccessAction before Start runs, since every ending path invokes the actions it builds.
 */
using DG.Tweening;
using static Mystic.Cloud.Manager;
using Mystic.Component.Transitory;
using Mystic.Config;
using Mystic.Config.Constants;
using Mystic.Control;
using Mystic.Localization;
using Mystic.Storage.Cache;
using Mystic.Threading;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Mystic.Component
{
    public class UpdateView : BaseTransitory
    {
        /// <summary>
        /// Hidden until a download is confirmed, then shown so the percentage bar and value text
        /// become visible.
        /// </summary>
        public GameObject statusBar;
        public GameObject updateView;
        public TMPro.TextMeshProUGUI title;
        public TMPro.TextMeshProUGUI description;
        public Text prograss;
        public Text prograsValue;
        public Image percentageBar;
        public Image envelpe;

        public Action successAction;
        public Action cancleAction;

        private int _downloadCount = 0;
        private int _objectCount = 0;
        /// <summary>
        /// Checked at the head of each chain step; when true the chain stops and the shared counter
        /// is reset to zero.
        /// </summary>
        private bool downloadCandle = false;
        private bool checkCountOfDownload = false;
        /// <summary>
        /// Matched against the third slash-separated segment of each raw bundle name; objects from
        /// other segments are never downloaded.
        /// </summary>
        public List<string> bundleNames = new List<string>();
        /// <summary>
        /// Set by FilterNeededObjects when a changed file is skipped for exceeding the retry limit,
        /// so CheckUpdate appends the over-count warning.
        /// </summary>
        private bool downloadCount3Out = false;
        /// <summary>
        /// Written by SetPercentage and polled by CheckPercentage; reaching 100 is the signal that
        /// every chain has finished.
        /// </summary>
        private float PerentResult;
        /// <summary>
        /// Wraps the caller's action so both endings destroy this view; the cancel path also
        /// restores the sleep timeout that Start disabled and closes the shown soft loading view.
        /// </summary>
        public UpdateView setSuccessAction (Action _successAction)
        {
            successAction = () => {
                _successAction();
                Destroy(gameObject);
            };
            cancleAction = () => {
                Screen.sleepTimeout = SleepTimeout.SystemSetting;
                SoftLoadingView softLoad = UserInterface.GetShownSoftLoadingView();
                softLoad.CloseDown();
                Destroy(gameObject);
            };
            return this;
        }

        public UpdateView setBundleName (List<string> _bundleNames)
        {
            bundleNames = _bundleNames;
            return this;
        }

        public UpdateView setDownloadCountCheck (bool _check)
        {
            checkCountOfDownload = _check; 
            return this;
        }

        public UpdateView addBundleName (string _bundleName)
        {
            bundleNames.Add(_bundleName);
            return this;
        }

        void Start()
        {
            // Keeps the screen on during the download; each success or cancel path resets it to
            // the system setting.
            Screen.sleepTimeout = SleepTimeout.NeverSleep;
            title.text = Translation.Get("loading.game_data_title");
            description.text = Translation.Get("loading.game_data_description_check");

            prograss.text = Translation.Get("loading.game_data_prograss");
            CheckUpdate();
        }

        /// <summary>
        /// The caller's counter runs one ahead of finished downloads, so completion shows as
        /// exceeding the base. With 12 objects: start 1/12 is 8.33%, after 11 files 12/12 is held
        /// at 99.9%, after the 12th 13/12 is 108, capped to 100 and shown as "100%".
        /// </summary>
        public void SetPercentage(int prograss, int baseValue)
        {
            PerentResult = 0;
            PerentResult = ((float)prograss / baseValue) * 100;
            if ((int)PerentResult > 100)
            {
                PerentResult = 100;
            }
            // An exact match is held below 100 so the finish popup waits for one more increment,
            // that of the last completed file.
            if(prograss == baseValue)
            {
                PerentResult = 99.9f;
            }
            if (PerentResult >= 100)
            {
                prograsValue.text = "100%";
            }
            else
            {
                prograsValue.text = PerentResult.ToString("0.##") + "%";
            }
            percentageBar.GetComponent<Image>().fillAmount = PerentResult * 0.01f;
        }

        /// <summary>
        /// Polls once a second; after reaching 100 it waits two seconds, shows the finish popup and
        /// exits, and the popup's confirm restores sleep and runs successAction.
        /// </summary>
        public IEnumerator CheckPercentage ()
        {
            while (true)
            {
                if(PerentResult >= 100)
                {
                    yield return new WaitForSeconds(2f);
                    UserInterface.ShowPopup("Finished!",
                        () =>
                        {
                            Screen.sleepTimeout = SleepTimeout.SystemSetting;

                            successAction();
                        },
                        null, -1, false, false, true);
                    break;
                }
                yield return new WaitForSeconds(1f);
            }
        }

        private void CheckUpdate()
        {
            string outCountWarning = string.Empty;

            // The callback receives every object under the platform prefix and narrows it in place
            // before any count or branch is decided.
            Player.GetS3ObjectsAsync(Constants.AWS.S3.DIRECTORY.AB_PREFIX + "/" + Constants.AWS.S3.DIRECTORY.PLATFORM, s3objects => {
                bool isDownloadListChanged = FilterNeededObjects(ref s3objects);
                _objectCount = s3objects.Count;
                if (downloadCount3Out)
                {
                    outCountWarning = "* 같은 이미지 파일을 같은 기기에서 3회 이상 다운로드 받기를 시도하셔서 파일의 다운로드 요청이 거절되었습니다." +
                    "\n기기의 저장공간, 저장소의 엑세스 권한을 확인해주신 후, 문제가 지속된다면 게임을 재인스톨해주세요." +
                    "\n\n<size=18> * 현재 사용하고있는 기기의 모델명, 기기 내 남은 용량에 대한 정보를 버그리포트로 보내주시면 문제 파악에 큰 도움이 됩니다.";
                    if (Mystic.Localization.Locality.GetLanguage() == Mystic.Config.Constants.LOCALE.ENGLISH)
                    {
                        outCountWarning = "* The image download request has been declined because the same request has been made for 3 times." +
                        "\nPlease check you have enough space in your device and a right access to your device storage." +
                        "\n\n<size=18> * If the problem consists, you can try re-installing the game or you can send your device information to us through the bug report form.";
                    }
                }
                if (isDownloadListChanged)
                {
                    // Only a version change sets this flag, so new files alone never clear the
                    // bundle cache.
                    Caching.CleanCache();
                }
                if (_objectCount > 0)
                {
                    updateView.SetActive(true);
                    // Below twelve the list is loaded by one chain; from twelve up each split list
                    // holds at least four files.
                    if (_objectCount < 12)
                    {
                        UserInterface.ShowPopup(Translation.Get("general.download_warning2") + "\n\n" + outCountWarning,
                        () =>
                        {
                            description.text = Translation.Get("loading.game_data_description_check");
                            StartCoroutine(CheckPercentage());
                            statusBar.SetActive(true);
                            // The pre-increment counts one before any file finishes, which is what
                            // lets SetPercentage pass 100 only after the last completion.
                            SetPercentage(++_downloadCount, _objectCount);
                            gameObject.SetActive(true);

                            LoadNextObject(s3objects, 0);
                        },
                        () => {
                            cancleAction();
                        },
                        -1, true); //다운로드 시작
                    }
                    else
                    {
                        description.text = Translation.Get("loading.game_data_description_download");

                        UserInterface.ShowPopup(Translation.Get("general.download_warning2") + "\n\n" + outCountWarning,
                        () =>
                        {
                            StartCoroutine(CheckPercentage());
                            statusBar.SetActive(true);
                            SetPercentage(++_downloadCount, _objectCount);
                            gameObject.SetActive(true);

                            QueueMultipleDownloadLists(s3objects);
                        },
                        () =>
                        {
                            cancleAction();
                        }, -1, true); //다운로드 시작
                    }
                }
                else
                {
                    // With nothing to fetch, the warning popup still appears if files were skipped
                    // for the retry limit; otherwise success runs at once.
                    if (downloadCount3Out)
                    {
                        UserInterface.ShowPopup(outCountWarning,
                        () =>
                        {
                            Screen.sleepTimeout = SleepTimeout.SystemSetting;
                            successAction();
                        },
                        () =>
                        {
                            cancleAction();
                        }, -1, true);
                    }
                    else
                    {
                        Screen.sleepTimeout = SleepTimeout.SystemSetting;
                        successAction();
                    }
                }
            });
        }

        /// <summary>
        /// Takes the head of the list, caches that bundle, and on completion updates progress,
        /// stores its version and download count, then recurses on the shortened list. Each list is
        /// thus fetched one file at a time, and the chain ends when the list is empty.
        /// </summary>
        private void LoadNextObject(List<Amazon.S3.Model.S3Object> s3objects, int threadNumber)
        {
            if (downloadCandle)
            {
                _downloadCount = 0;
                return;
            }
            if (s3objects.Count > 0)
            {
                Amazon.S3.Model.S3Object s3object = s3objects[0];
                s3objects.RemoveAt(0);

                // The same short timestamp is used to cache the bundle and saved as its version,
                // so FilterNeededObjects compares against it next run.
                int timestamp = Boilerplate.ConvertToShortTimestamp(s3object.LastModified);

                StartCoroutine(
                    AssetBundleManager.CacheBundle(
                        s3object.Key,
                        timestamp,
                        () =>
                        {
                            SetPercentage(++_downloadCount, _objectCount);

                            AssetBundleManager.SaveBundleVersion(s3object.Key, timestamp);

                            AssetBundleManager.SaveBundleDownloadCount(s3object.Key); 
                            
                            LoadNextObject(s3objects, threadNumber);
                        }
                    ));
            }
        }

        /// <summary>
        /// Starts one chain per split list through the main-thread queue; the lists run side by
        /// side and advance the shared counter.
        /// </summary>
        private void QueueMultipleDownloadLists(List<Amazon.S3.Model.S3Object> s3objects)
        {
            List<List<Amazon.S3.Model.S3Object>> lists = DivideDownloadLists(s3objects);
            MainThread.EnqueueAction(() => LoadNextObject(lists[0], 0));
            MainThread.EnqueueAction(() => LoadNextObject(lists[1], 1));
            MainThread.EnqueueAction(() => LoadNextObject(lists[2], 2));

            // Only reachable with a fourth list, which holds the remainder left after three full
            // lists.
            if(lists.Count > 3)
            {
                MainThread.EnqueueAction(() => LoadNextObject(lists[3], 3));
            }
        }

        /// <summary>
        /// Cuts the list into pieces of count/3 files, emptying the input. Called only with twelve
        /// or more objects, so the piece size is at least four and the remainder (at most two)
        /// becomes a fourth list. Example: 14 objects give 4, 4, 4 and 2; 15 give 5, 5, 5.
        /// </summary>
        private List<List<Amazon.S3.Model.S3Object>> DivideDownloadLists(List<Amazon.S3.Model.S3Object> s3objects)
        {
            int numberOfQueue = 3;
            int numberOfFiles = s3objects.Count / numberOfQueue;
            List<List<Amazon.S3.Model.S3Object>> lists = new List<List<Amazon.S3.Model.S3Object>>();

            while(s3objects.Count > 0)
            {
                int count = s3objects.Count < numberOfFiles ? s3objects.Count : numberOfFiles;
                lists.Add(s3objects.GetRange(0, count));
                s3objects.RemoveRange(0, count);
            }

            return lists;
        }

        //주어진, 다운로드 요청 가능성이 있는 오브젝트들 중 필터링 과정을 거쳐 최종 다운로드 해야하는 오브젝트들만 추려내는 함수
        //checkCountOfDownload == true 인 경우 버전이 일치하는 데이터를 동일 기기에서 3회 이하로 다운로드 시도시 추가적으로 다운로드 하게 함.
        private bool FilterNeededObjects(ref List<Amazon.S3.Model.S3Object> s3objects)
        {
            Dictionary<string, int> assetVersionSnap = AssetVersionArbiter.Load();
            Dictionary<string, int> assetDLCountSnap = AssetDownloadCountArbiter.Load();
            
            List<Amazon.S3.Model.S3Object> needDLList = new List<Amazon.S3.Model.S3Object>();
            bool isDownloadListChanged = false;
            foreach (Amazon.S3.Model.S3Object s3object in s3objects)
            {
                // Only keys containing ".m" are considered; every other object is dropped from the
                // result.
                if (s3object.Key.Contains(".m"))
                {
                    string key = AssetBundleManager.ExtractRawBundleName(s3object.Key);

                    if (assetVersionSnap.ContainsKey(key))
                    {
                        int currentVer = assetVersionSnap[key];
                        int serverVer = Mystic.Boilerplate.ConvertToShortTimestamp(s3object.LastModified);

                        //다운한 적이 있는데, 버전이 다름
                        if (currentVer != serverVer && key.Split('/').Length > 2 && bundleNames.Contains(key.Split('/')[2]))
                        {
                            //버전이 다른 이미지 파일의 다운로드 시도 횟수 체크
                            if (!checkCountOfDownload || !assetDLCountSnap.ContainsKey(key) || assetDLCountSnap[key] <= 3)
                            {
                                // Marks the list as changed so CheckUpdate clears the cache before
                                // downloading replacements.
                                isDownloadListChanged = true;
                                needDLList.Add(s3object);
                            }
                            else
                            {
                                downloadCount3Out = true;
                            }
                        }
                        //다운했고, 버전도 같음 -> 아무것도 안함.
                    }
                    //다운한 적이 없음. 새로운 파일.
                    else
                    {
                        // A file never recorded locally is added whenever its segment is listed,
                        // with no retry check.
                        if (key.Split('/').Length > 2 && bundleNames.Contains(key.Split('/')[2]))
                        {
                            needDLList.Add(s3object);
                        }
                    }
                }
            }
            // Replaces the caller's list through the ref parameter, so CheckUpdate sees only the
            // filtered objects.
            s3objects = needDLList;
            return isDownloadListChanged;
        }

    }
}

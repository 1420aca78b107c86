/*
 * Runs a test screen for browsing story files and starting a section. It lists the dialogue files
 * for the current language from the project data folder. Choosing a file parses its sections for
 * both chat and visual novel, then replaces the file list with one row per section. A row starts
 * that section's chat dialogue, and a second Story button starts the visual novel when it has
 * lines for the section. The static file and section values outlive scene loads, so returning here
 * reopens the last file's section list.
 */
namespace Mystic.ScriptSelect {
  using System;
  using System.IO;
  using System.Collections;
  using System.Collections.Generic;
  using UnityEngine;
  using UnityEngine.UI;
  using UnityEngine.Events;
  using UnityEngine.SceneManagement;
  using Amazon.CognitoIdentity;
  using Amazon.DynamoDBv2.Model;

  using Mystic.Archive;
  using static Mystic.Archive.Stem;
  using Mystic.Board;
  using Mystic.Chat;
  using Mystic.Chat.Command.Controller;
  using Arbiter = Mystic.Chat.Command.Controller.Arbiter;
  using Mystic.Component;
  using Mystic.Threading;
  using Mystic.Config;
  using Mystic.Cloud.Save;
  using Manager = Mystic.Cloud.Manager;
  using Mystic.Cloud.Client;
  using Mystic.Control;
  using Mystic.ChatroomList;
  using Mystic.Localization;
  using Mystic.ScriptSelect.Component;

  public class BoardManager : BaseScroll {
    public PseudoScrollbar pseudoScrollbar;
    public GameObject actionElement;
    public Button showFilesButton;
    public Button koreanButton;
    public Button englishButton;

    /// <summary>
    /// Static so the chosen file survives the trip to a dialogue scene and back; Start hands it to
    /// DetermineNextScene.
    /// </summary>
    public static string activeArchiveFile = string.Empty;
    public static string ActiveBaseFileName { get; set; }
    public static string ActiveArchiveFileName { get; set; }
    public static string ActiveSection { get; set; }

    public void SetLanguage(string language) {
      // Only a successful language change reloads text, translations, button colours and text
      // bundles; the shown list is not rebuilt.
      if (Locality.SetLanguage(language)) {
        TextManager.LoadLanguage(Locality.GetLanguage());
        Translation.UpdateDictionary();
        HighlightLanguageButton();
        StartCoroutine(LoadTextAssetBundles());
      }
    }

    private void Awake() {
      MainThread.Construct();
      // The sound bundle starts loading as the scene wakes, before Start builds any list.
      StartCoroutine(AssetBundleManager.LoadBundle(Constants.ASSET_BUNDLE.SFX));
    }

    private void Start() {
      // The button that returns to the file list stays hidden until a section list replaces the
      // files.
      showFilesButton.gameObject.SetActive(false);
      showFilesButton.onClick.AddListener(delegate () {
        ResetScrollRect();
        AddFileOptionButtons();
        showFilesButton.gameObject.SetActive(false);
      });

      // Forces a small windowed resolution, and Update turns full screen off again on any frame it
      // comes on.
      Screen.SetResolution(336, 503, false);

      GamePlay.InTestingMode = true;
      GamePlay.UseAssetBundle = true;
      GamePlay.UseTextAssetBundle = false;

      StartCoroutine(LoadTextAssetBundles());

      // The file list is built first; if sections are already parsed, DetermineNextScene clears it
      // again and shows the sections instead.
      AddFileOptionButtons();
      initialOffset = scrollContent.GetComponent<RectTransform>().rect.height;
      HighlightLanguageButton();
      DetermineNextScene(activeArchiveFile);
    }

    private void Update() {
      if (Screen.fullScreen) {
        Screen.fullScreen = false;
      }
    }

    private void HighlightLanguageButton() {
      var language = Locality.GetLanguage();
      if (language == "ko_KR") {
        koreanButton.GetComponent<Image>().color = Color.green;
        englishButton.GetComponent<Image>().color = Color.white;
      } else {
        koreanButton.GetComponent<Image>().color = Color.white;
        englishButton.GetComponent<Image>().color = Color.green;
      }
    }

    private void AddFileOptionButtons() {
      // The folder is the data path, then the dialogue path, then the language code, joined with
      // '/'.
      string[] files = Directory.GetFiles(Application.dataPath + '/' + Constants.CHAT.DIALOGUE_PATH + '/' + Locality.GetLanguage());

      for (int i = 0; i < files.Length; i++) {
        string file = files[i];
        // Unity meta files and macOS system files are skipped.
        if (file.Contains(".meta") || file.Contains("DS_Store") || file.Contains("._")) {
          continue;
        }

        string filename = string.Empty;

        // Windows paths use backslashes. The name is cut after the last separator and then before
        // the last dot, so a path ending in a.txt gives a.
        if (file.IndexOf('\\') != -1) {
          filename = file.Substring(file.LastIndexOf('\\') + 1);
        } else {
          filename = file.Substring(file.LastIndexOf('/') + 1);
        }

        filename = filename.Substring(0, filename.LastIndexOf('.'));

        GameObject actionElemGO = Instantiate(actionElement);
        ActionElement actionElemComp = actionElemGO.GetComponent<ActionElement>();

        // Both managers must parse before DetermineNextScene, because it reads their Sections to
        // build the rows.
        actionElemComp.SetButtonAction1(delegate {
          DialogueManager.ParseScriptSections(filename);
          VisualNovelManager.ParseScriptSections(filename);
          DetermineNextScene(filename);
          activeArchiveFile = filename;
        }).SetButton1Text(filename);
        actionElemGO.transform.SetParent(scrollContent.transform, false);

        children.Enqueue(actionElemGO);
      }

      ResizeScrollRect();
    }

    private void DetermineNextScene(string archiveFileName) {
      Dictionary<string, List<string>> scriptSections = DialogueManager.Sections;
      Dictionary<string, List<string>> vnSections = VisualNovelManager.Sections;

      // With no parsed chat sections nothing changes and the file list stays.
      if (scriptSections.Count > 0) {
        ResetScrollRect();
        showFilesButton.gameObject.SetActive(true);
        AddScriptSectionOptions(archiveFileName, scriptSections, vnSections);
      }
    }

    private void AddScriptSectionOptions(string archiveFileName, Dictionary<string, List<string>> scriptSections, Dictionary<string, List<string>> vnSections) {
      foreach (KeyValuePair<string, List<string>> scriptSection in scriptSections) {
        GameObject actionElemGO = Instantiate(actionElement);
        ActionElement actionElemComp = actionElemGO.GetComponent<ActionElement>();

        // The key is copied into a local that each row's delegate captures.
        string section = scriptSection.Key;
        actionElemComp.SetButtonAction1(delegate {
          LoadDialogueScene(archiveFileName, section);
        }).SetButton1Text(scriptSection.Key);

        // The Story button appears only for sections whose visual novel list is not empty.
        if (vnSections.ContainsKey(section) && vnSections[section].Count > 0) {
          actionElemComp.SetButtonAction2(delegate {
            LoadVisualNovelScene(archiveFileName, section);
          }).SetButton2Text("Story");
        }
        
        actionElemGO.transform.SetParent(scrollContent.transform, false);

        children.Enqueue(actionElemGO);
      }

      ResizeScrollRect();
    }

    private void LoadDialogueScene(string archiveFileName, string section) {
      // The messenger gets the section's script and the bridge commands for this file, and its
      // back action returns to this scene.
      var messenger = new Messenger(DialogueManager.ReadScriptAtSection(section), false, DialogueManager.ReadBridgeCommandsAtSection(null, section, archiveFileName));
      messenger.Config.GoBackAction = delegate (){ 
        SceneManager.LoadScene(Constants.LEVELS.SCRIPT_SELECT);
      };
      // Arbiter keeps one controller at a time here, so the visual novel controller is cleared.
      Arbiter.MessengerController = messenger;
      Arbiter.VisualNovelController = null;
      Arbiter.InStoryMode = false;

      var baseFileName = BaseManager.TranslateToBaseFile(archiveFileName);
      UserInterface.ShowAndGetSoftLoadingView("Loading...");
      // Stored in static properties so they remain set after the scene changes.
      ActiveBaseFileName = baseFileName;
      ActiveArchiveFileName = archiveFileName;
      ActiveSection = section;

      var bundleName = Chatroom.GetCgBundleName(baseFileName, section, false);
      // The dialogue scene loads only after the section's CG bundle finishes, with the load queued
      // on the main thread.
      MainThread.EnqueueCoroutine(AssetBundleManager.LoadBundle(bundleName, AssetBundleManager.BundleType.CG, delegate () {
        Level.LoadScene(Constants.LEVELS.DIALOGUE);
      }));
    }

    private void LoadVisualNovelScene(string archiveFileName, string section) {
      var visualNovel = new VisualNovel(VisualNovelManager.ReadScriptAtSection(section), true, VisualNovelManager.ReadBridgeCommandsAtSection(null, section, archiveFileName), null);
      visualNovel.Config.GoBackAction = delegate (){ 
        SceneManager.LoadScene(Constants.LEVELS.SCRIPT_SELECT);
      };
      Arbiter.MessengerController = null;
      Arbiter.VisualNovelController = visualNovel;

      var baseFileName = BaseManager.TranslateToBaseFile(archiveFileName);
      UserInterface.ShowAndGetSoftLoadingView("Loading...");
      ActiveBaseFileName = baseFileName;
      ActiveArchiveFileName = archiveFileName;
      ActiveSection = section;
      // The visual novel scene loads only after its asset bundles for this file and section
      // finish.
      MainThread.EnqueueCoroutine(Level.LoadVnAssetbundles(baseFileName, archiveFileName, section, delegate() {
        Level.LoadScene(Constants.LEVELS.VISUAL_NOVEL);
      }));
    }

    /// <summary>
    /// Clears the queue, removes the rows and sets the pseudo scrollbar to 1 so the next list
    /// starts fresh.
    /// </summary>
    private void ResetScrollRect() {
      totalOffset = 0.0f;
      children.Clear();
      UserInterface.RemoveAllChildren(scrollContent.transform);
      pseudoScrollbar.SetValue(1.0f);
    }

    private IEnumerator LoadTextAssetBundles() {
      // Text bundles load one after another, first the bridge bundle and then the scenario bundle
      // with the language suffix; nothing loads when asset bundles are off.
      if (GamePlay.UseAssetBundle) {
        var language = AssetBundleManager.GetLanguageSuffix();
        yield return AssetBundleManager.LoadBundle(Constants.ASSET_BUNDLE.TEXT_BRIDGE);
        yield return AssetBundleManager.LoadBundle(Constants.ASSET_BUNDLE.TEXT_SCENARIO + language);
      }
    }
  }
}

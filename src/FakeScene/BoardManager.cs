/*
 * Leaves a divide scenario by unloading the BGM, voice and background asset bundles, finding the
 * current script's entry in the divide-scenario tables, and then loading either a visual novel or
 * a special dialogue scene for it. DIVIDE_SCENARIO_LIST, DIVIDE_CHATROOM_LIST, DIVIDE_SCRIPT_LIST
 * and VISUALNOVEL_MAPPING are all read at the same index, so they must stay aligned.
 */
using System;
using UnityEngine;

using Mystic.Config;
using Mystic.Cloud;
using Mystic.Control;
using Mystic.Cloud.Save;
using Mystic.Cloud.SubManager;
using Mystic.ChatroomList;

namespace Mystic.FakeScene {
public class BoardManager : MonoBehaviour {
    
    void Start ()
    {
        AssetBundleManager.Unload(AssetBundleManager.BundleType.BGM);
        AssetBundleManager.Unload(AssetBundleManager.BundleType.Voice);
        AssetBundleManager.Unload(AssetBundleManager.BundleType.BG);
        // The index is found before DetachScript below, because the lookup reads the player's
        // current script.
        int divideIndex = FindDivideScenarioIndex(Cloud.Manager.Player.CurrentScript.Name);
        Cloud.Manager.Player.DetachScript(Cloud.Manager.Player.CurrentScript);
        string map = Constants.DIVIDE_SCENARIO.VISUALNOVEL_MAPPING[divideIndex];
        if (map != null)
        {
            // A mapping of "v" builds the dialogue script and opens the visual novel in its
            // callback, an empty mapping opens the special dialogue scene, and any other value
            // loads nothing.
            switch (map)
            {
                case "v":
                    Cloud.SubManager.DialogueScriptSystem.CreateDialogueScriptIfNeeded(Constants.DIVIDE_SCENARIO.DIVIDE_SCENARIO_LIST[divideIndex], false, true, Constants.DIVIDE_SCENARIO.DIVIDE_CHATROOM_LIST[divideIndex], delegate(Script newScript)
                    {
                        Level.LoadVisualNovel(newScript, Constants.DIVIDE_SCENARIO.DIVIDE_CHATROOM_LIST[divideIndex]);
                    
                    }, true, true);
                    break;
                case "":
                    Level.LoadSpecialDialogueScene(Constants.DIVIDE_SCENARIO.DIVIDE_CHATROOM_LIST[divideIndex], Constants.DIVIDE_SCENARIO.DIVIDE_SCRIPT_LIST[divideIndex]);
                    break;
                
            }
               
         }
    }

    public int FindDivideScenarioIndex(string currentScriptName)
    {
        for (int i = 0; i < Constants.DIVIDE_SCENARIO.DIVIDE_SCENARIO_LIST.Count; i++)
        {
            // Compares the player's current script name with the part of each entry before its
            // first underscore, and matches only while the section is "0". For example, an entry
            // "abc_2" matches the name "abc".
            if (Cloud.Manager.Player.CurrentScript.Name == Constants.DIVIDE_SCENARIO.DIVIDE_SCENARIO_LIST[i].Split('_')[0] &&
               Cloud.Manager.Player.CurrentScript.Section == "0")
            {
                return i;
            }
        }

        return -1;
    }
}
} // namespace

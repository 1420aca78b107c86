/*
 * Persists the current player's data sets (text messages, phone calls, scripts, emails, heart and
 * save state) as files under the platform's persistent path, and reads them back. Save and replace
 * methods return a fixed user-facing message on failure and null on success. BuildPath assembles
 * every location: the player's main folder, a "-copy" or "-backup" variant of it, or a shared temp
 * folder. Writing to the copy folder, checking it against the in-memory player data, compressing
 * it and copying its files over the main folder are separate public steps, and this class leaves
 * their order to the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Manager = Mystic.Cloud.Manager;
using Player = Mystic.Cloud.Client.Player;
using Save = Mystic.Cloud.Save;

namespace Mystic.Storage.Persistent
{
    public class Arbiter
    {
        /// <summary>
        /// Fixed messages returned to callers in place of exception text; the exception text itself
        /// only goes to Debug.Log.
        /// </summary>
        private static string _argumentException = "Unable to write to path.";
        private static string _argumentNullException = "Unable to store data.";
        private static string _directoryNotFoundException = "Unable to find a valid storage device.";
        private static string _ioException = "Unable to store data to local device.";
        private static string _notSupportedException = "Unable to write data.";
        private static string _pathTooLong = "Unable to store data locally.";
        private static string _unauthorizedAccessException = "Unable to access local storage device.";

        /// <summary>
        /// Writes Manager.Player.TextMessages to the main folder, or to the "-copy" folder when
        /// storeCopy is true. Returns null on ErrorCode.Success, otherwise the message mapped by
        /// BuildErrorCodeMessage. The other Save* methods follow the same pattern for their own
        /// data set.
        /// </summary>
        public static string SaveTextMessage(bool storeCopy = false)
        {
            List<Save.TextMessage> savedTexts = Manager.Player.TextMessages;
            string path = storeCopy ? BuildCopyPath(Constants.STORAGE.PERSISTENT.TEXT_MESSAGE) : BuildPath(Constants.STORAGE.PERSISTENT.TEXT_MESSAGE);
            ErrorCode errorCode = Control.Save(savedTexts, path);
            if (errorCode != ErrorCode.Success)
            {
                return BuildErrorCodeMessage(errorCode);
            }
            return null;
        }
        public static string SavePhoneCalls(bool storeCopy = false)
        {
            List<Save.PhoneCall> savedCalls = Manager.Player.CallHistory;
            string path = storeCopy ? BuildCopyPath(Constants.STORAGE.PERSISTENT.PHONE_CALL) : BuildPath(Constants.STORAGE.PERSISTENT.PHONE_CALL);
            ErrorCode errorCode = Control.Save(savedCalls, path);
            if (errorCode != ErrorCode.Success)
            {
                return BuildErrorCodeMessage(errorCode);
            }
            return null;
        }
        public static string SaveScripts(bool storeCopy = false)
        {
            List<Save.Script> savedScripts = Manager.Player.Scripts;
            string path = storeCopy ? BuildCopyPath(Constants.STORAGE.PERSISTENT.SCRIPT) : BuildPath(Constants.STORAGE.PERSISTENT.SCRIPT);
            ErrorCode errorCode = Control.Save(savedScripts, path);
            if (errorCode != ErrorCode.Success)
            {
                return BuildErrorCodeMessage(errorCode);
            }
            return null;
        }
        public static string SaveEmails(bool storeCopy = false)
        {
            List<Save.Email> savedEmails = Manager.Player.Emails;
            string path = storeCopy ? BuildCopyPath(Constants.STORAGE.PERSISTENT.EMAIL) : BuildPath(Constants.STORAGE.PERSISTENT.EMAIL);
            ErrorCode errorCode = Control.Save(savedEmails, path);
            if (errorCode != ErrorCode.Success)
            {
                return BuildErrorCodeMessage(errorCode);
            }
            return null;
        }
        public static string SaveHeart(bool storeCopy = false)
        {
            Save.Heart savedHeart = Manager.Player.Heart;
            string path = storeCopy ? BuildCopyPath(Constants.STORAGE.PERSISTENT.HEART) : BuildPath(Constants.STORAGE.PERSISTENT.HEART);
            ErrorCode errorCode = Control.Save(savedHeart, path);
            if (errorCode != ErrorCode.Success)
            {
                return BuildErrorCodeMessage(errorCode);
            }
            return null;
        }
        public static string SaveSaveState(bool storeCopy = false)
        {
            Save.SaveState savedSaveState = Manager.Player.CurrentSaveState;
            string path = storeCopy ? BuildCopyPath(Constants.STORAGE.PERSISTENT.SAVE_STATE) : BuildPath(Constants.STORAGE.PERSISTENT.SAVE_STATE);
            ErrorCode errorCode = Control.Save(savedSaveState, path);
            if (errorCode != ErrorCode.Success)
            {
                return BuildErrorCodeMessage(errorCode);
            }
            return null;
        }
        /// <summary>
        /// Writes all six data sets to the copy folder in a fixed order and stops at the first
        /// failure. A non-null result therefore means the later files were not rewritten, and the
        /// copy folder may hold a mix of new and old files.
        /// </summary>
        public static string SaveAllDataToCopy()
        {
            string error = null;
            error = SaveTextMessage(true);
            if (error == null)
            {
                error = SavePhoneCalls(true);
                if (error == null)
                {
                    error = SaveScripts(true);
                    if (error == null)
                    {
                        error = SaveEmails(true);
                        if (error == null)
                        {
                            error = SaveHeart(true);
                            if (error == null)
                            {
                                error = SaveSaveState(true);
                            }
                        }
                    }
                }
            }
            return error;
        }
        /// <summary>
        /// Writes only when GameStartTimestamp is positive; a zero or negative value leaves any
        /// existing start-time file as it is. The file goes to the main folder, and the ErrorCode
        /// from Control.Save is not passed back to the caller.
        /// </summary>
        public static void SaveStartTime()
        {
            if (Manager.Player.CurrentSaveState.GameStartTimestamp > 0L)
            {
                long milliseconds = Manager.Player.CurrentSaveState.GameStartTimestamp;

                Save.StartTime startTime = new Save.StartTime();
                startTime.LocalStartTimestamp = milliseconds;

                Control.Save(startTime, BuildPath(Constants.STORAGE.PERSISTENT.START_TIME));
            }
        }
        /// <summary>
        /// When Control.Load returns null, an empty list is returned instead, so callers of the
        /// list loaders never receive null.
        /// </summary>
        public static List<Save.TextMessage> LoadTextMessages()
        {
            List<Save.TextMessage> savedTexts = Control.Load<List<Save.TextMessage>>(BuildPath(Constants.STORAGE.PERSISTENT.TEXT_MESSAGE));
            return savedTexts != null ? savedTexts : new List<Save.TextMessage>();
        }
        /// <summary>
        /// Unlike the list loaders, this returns null unchanged when Control.Load yields null;
        /// LoadHeart and LoadSaveState behave the same way.
        /// </summary>
        public static Save.StartTime LoadSavedStartTime()
        {
            return Control.Load<Save.StartTime>(BuildPath(Constants.STORAGE.PERSISTENT.START_TIME));
        }
        public static List<Save.PhoneCall> LoadPhoneCalls()
        {
            List<Save.PhoneCall> savedCalls = Control.Load<List<Save.PhoneCall>>(BuildPath(Constants.STORAGE.PERSISTENT.PHONE_CALL));
            return savedCalls != null ? savedCalls : new List<Save.PhoneCall>();
        }
        public static List<Save.Script> LoadScripts()
        {
            List<Save.Script> savedScripts = Control.Load<List<Save.Script>>(BuildPath(Constants.STORAGE.PERSISTENT.SCRIPT));
            return savedScripts != null ? savedScripts : new List<Save.Script>();
        }
        public static List<Save.Email> LoadEmails()
        {
            List<Save.Email> savedEmails = Control.Load<List<Save.Email>>(BuildPath(Constants.STORAGE.PERSISTENT.EMAIL));
            return savedEmails != null ? savedEmails : new List<Save.Email>();
        }
        public static Save.Heart LoadHeart()
        {
            return Control.Load<Save.Heart>(BuildPath(Constants.STORAGE.PERSISTENT.HEART));
        }
        public static Save.SaveState LoadSaveState()
        {
            return Control.Load<Save.SaveState>(BuildPath(Constants.STORAGE.PERSISTENT.SAVE_STATE));
        }
        /// <summary>
        /// Null data is ignored. The bytes are written to BuildPath("", true) + ".zip", which is
        /// "&lt;persistent&gt;/&lt;TEMP_PATH&gt;.zip". That file shares its base path with the
        /// source DecompressAllData passes on.
        /// </summary>
        public static void WriteNewPersistentData(byte[] data)
        {
            if(data != null)
            {
                Control.Write(data, BuildPath("", true) + ".zip");
            }
        }
        /// <summary>
        /// Passes the copy folder path to Control.Compress and returns its string result.
        /// DeleteCompressedData and RemoveCopyData look for the archive at that same folder path
        /// plus ".zip".
        /// </summary>
        public static string CompressAllData()
        {
            return Control.Compress(BuildCopyPath());
        }
        /// <summary>
        /// Uses the temp path, without ".zip", as the source and the player's main folder as the
        /// destination. The third argument is true here and false in IsZipIntegrityMaintained.
        /// </summary>
        public static void DecompressAllData()
        {
            string path = BuildPath("", true);
            string destination = BuildPath();
            Control.Decompress(path, destination, true);
        }
        /// <summary>
        /// Deletes the copy-folder archive if it exists; a missing file is not treated as an error.
        /// IO and access failures are logged and mapped to fixed messages, while any other
        /// exception type propagates to the caller.
        /// </summary>
        public static string DeleteCompressedData()
        {
            string error = null;
            string path = BuildCopyPath() + ".zip";
            try
            {
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
            }
            catch(IOException ioException)
            {
                Debug.Log(ioException.Message);
                error = _ioException;
            }
            catch(UnauthorizedAccessException unauthorizedAccessException)
            {
                Debug.Log(unauthorizedAccessException.Message);
                error = _unauthorizedAccessException;
            }
            return error;
        }
        /// <summary>
        /// Removes only the player's main folder; the copy, backup and temp locations are left as
        /// they are.
        /// </summary>
        public static void DeleteAllData()
        {
            string path = BuildPath();
            Control.RemoveDirectory(path);
        }
        public static bool HasSaveData()
        {
            // Formats the whole concatenated string with the user ID, where BuildPath formats only
            // SAVE_PATH. The result only reports whether the directory exists, not whether any
            // file in it loads.
            string path = string.Format(Native.Manager.GetPersistentPath() + Path.DirectorySeparatorChar + Constants.STORAGE.PERSISTENT.BASE_PATH + Path.DirectorySeparatorChar + Constants.STORAGE.PERSISTENT.SAVE_PATH, Manager.Player.User.ID);
            return Directory.Exists(path);
        }
        /// <summary>
        /// Removes both the copy folder and its ".zip" archive. Any exception is logged and
        /// swallowed, so the caller gets no sign of failure.
        /// </summary>
        public static void RemoveCopyData()
        {
            try
            {
                string path = BuildCopyPath();
                Control.RemoveDirectory(path);
                Control.Remove(path + ".zip");
            }
            catch (Exception e)
            {
                Debug.Log(e.Message);
            }
        }
        // Private
        private static string BuildCopyPath(string fileName = "")
        {
            return BuildPath(fileName, false, true);
        }
        private static string BuildBackupPath(string fileName = "")
        {
            return BuildPath(fileName, false, false, true);
        }
        /// <summary>
        /// Builds "&lt;persistent&gt;/&lt;BASE_PATH&gt;/&lt;SAVE_PATH formatted with user
        /// ID&gt;&lt;suffix&gt;/&lt;fileName&gt;". For example, persistent path "/data", useCopy
        /// true and fileName "heart" give "/data/&lt;BASE_PATH&gt;/&lt;player
        /// folder&gt;-copy/heart". useBackup overrides the "-copy" suffix. useTemp replaces the
        /// whole player part with TEMP_PATH, so the temp location is not per-player. An empty
        /// fileName yields the folder path with no trailing separator.
        /// </summary>
        private static string BuildPath(string fileName = "", bool useTemp = false, bool useCopy = false, bool useBackup = false)
        {
            string directory = Native.Manager.GetPersistentPath();
            string persistentPath = directory + Path.DirectorySeparatorChar;
            string folderSuffix = useCopy ? "-copy" : "";
            if (useBackup)
            {
                folderSuffix = "-backup";
            }
            string playerPath = Constants.STORAGE.PERSISTENT.BASE_PATH + Path.DirectorySeparatorChar + string.Format(Constants.STORAGE.PERSISTENT.SAVE_PATH, Manager.Player.User.ID) + folderSuffix;
            if (useTemp)
            {
                playerPath = Constants.STORAGE.PERSISTENT.TEMP_PATH;
            }
            string file = (fileName.Length > 0) ? Path.DirectorySeparatorChar + fileName : "";
            return string.Format("{0}{1}{2}", persistentPath, playerPath, file);
        }
        /// <summary>
        /// Maps each listed failure code to its fixed message. Any other code, including Success,
        /// yields null, and the Save* callers read null as success.
        /// </summary>
        private static string BuildErrorCodeMessage(ErrorCode errorCode)
        {
            if (errorCode == ErrorCode.Unauthorized)
            {
                return _unauthorizedAccessException;
            }
            if (errorCode == ErrorCode.Argument)
            {
                return _argumentException;
            }
            if (errorCode == ErrorCode.ArgumentNull)
            {
                return _argumentNullException;
            }
            if (errorCode == ErrorCode.PathTooLong)
            {
                return _pathTooLong;
            }
            if (errorCode == ErrorCode.DirectoryNotFound)
            {
                return _directoryNotFoundException;
            }
            if (errorCode == ErrorCode.IO)
            {
                return _ioException;
            }
            if (errorCode == ErrorCode.NotSupported)
            {
                return _notSupportedException;
            }
            return null;
        }
        /// <summary>
        /// Each Replace* method overwrites one main-folder file with its copy-folder counterpart
        /// through ReplaceDataAtPath.
        /// </summary>
        public static string ReplaceTextMessagesWithCopy()
        {
            return ReplaceDataAtPath(Constants.STORAGE.PERSISTENT.TEXT_MESSAGE);
        }
        public static string ReplacePhoneCallsWithCopy()
        {
            return ReplaceDataAtPath(Constants.STORAGE.PERSISTENT.PHONE_CALL);
        }
        public static string ReplaceScriptsWithCopy()
        {
            return ReplaceDataAtPath(Constants.STORAGE.PERSISTENT.SCRIPT);
        }
        public static string ReplaceEmailsWithCopy()
        {
            return ReplaceDataAtPath(Constants.STORAGE.PERSISTENT.EMAIL);
        }
        public static string ReplaceHeartWithCopy()
        {
            return ReplaceDataAtPath(Constants.STORAGE.PERSISTENT.HEART);
        }
        public static string ReplaceSaveStateWithCopy()
        {
            return ReplaceDataAtPath(Constants.STORAGE.PERSISTENT.SAVE_STATE);
        }
        /// <summary>
        /// Copies all six files from the copy folder into the main folder in order, stopping at the
        /// first failure. The main folder can therefore end up with some files replaced and others
        /// not.
        /// </summary>
        public static string ReplaceAllDataWithCopy()
        {
            string error = null;
            error = ReplaceTextMessagesWithCopy();
            if (error == null)
            {
                error = ReplacePhoneCallsWithCopy();
                if (error == null)
                {
                    error = ReplaceScriptsWithCopy();
                    if (error == null)
                    {
                        error = ReplaceEmailsWithCopy();
                        if (error == null)
                        {
                            error = ReplaceHeartWithCopy();
                            if (error == null)
                            {
                                error = ReplaceSaveStateWithCopy();
                            }
                        }
                    }
                }
            }
            return error;
        }
        /// <summary>
        /// Extracts the copy archive into a scratch "&lt;userID&gt;-zip-check" folder under
        /// BASE_PATH, validates the extracted files against the in-memory player data, then deletes
        /// the scratch folder. The folder is cleared first so that leftovers from an earlier run
        /// are not validated. The source handed to Control.Decompress is BuildCopyPath() with no
        /// ".zip" appended.
        /// </summary>
        public static bool IsZipIntegrityMaintained()
        {
            string path = BuildCopyPath();
            string decompressionPath = Native.Manager.GetPersistentPath() + Path.DirectorySeparatorChar + Constants.STORAGE.PERSISTENT.BASE_PATH + Path.DirectorySeparatorChar + Manager.Player.User.ID + "-zip-check";
            Control.RemoveDirectory(decompressionPath);
            Control.Decompress(path, decompressionPath, false);
            bool isValid = IsDataFromPathValid(decompressionPath);
            Control.RemoveDirectory(decompressionPath);
            return isValid;
        }
        /// <summary>
        /// Runs the same checks directly on the unzipped copy folder.
        /// </summary>
        public static bool IsArchiveIntegrityMaintained()
        {
            string path = BuildCopyPath();
            return IsDataFromPathValid(path);
        }
        public static bool IsTextMessageArchiveIntegrityMaintained()
        {
            return AreTextMessagesValidFromPath(BuildCopyPath());
        }
        public static bool IsPhoneCallArchiveIntegrityMaintained()
        {
            return ArePhoneCallsValidFromPath(BuildCopyPath());
        }
        public static bool IsScriptArchiveIntegrityMaintained()
        {
            return AreScriptsValidFromPath(BuildCopyPath());
        }
        public static bool IsEmailArchiveIntegrityMaintained()
        {
            return AreEmailsValidFromPath(BuildCopyPath());
        }
        public static bool IsHeartArchiveIntegrityMaintained()
        {
            return IsHeartValidFromPath(BuildCopyPath());
        }
        public static bool IsSaveStateArchiveIntegrityMaintained()
        {
            return IsSaveStateValidFromPath(BuildCopyPath());
        }
        /// <summary>
        /// Copies one file from the copy folder over the main folder, with overwriting allowed. Any
        /// exception, including a missing copy file, is logged and reported as the IO message.
        /// </summary>
        private static string ReplaceDataAtPath(string fileName)
        {
            try
            {
                File.Copy(BuildCopyPath(fileName), BuildPath(fileName), true);
                return null;
            }
            catch (Exception e)
            {
                Debug.Log(e.Message);
                return _ioException;
            }
        }
        /// <summary>
        /// A text message file counts as valid when it loads and holds the same number of entries
        /// as Manager.Player.TextMessages; the entries themselves are not compared. The phone call,
        /// script and email checks below use the same rule.
        /// </summary>
        private static bool AreTextMessagesValidFromPath(string path)
        {
            List<Save.TextMessage> savedTexts = Control.Load<List<Save.TextMessage>>(path + Path.DirectorySeparatorChar + Constants.STORAGE.PERSISTENT.TEXT_MESSAGE);
            if (savedTexts == null)
            {
                return false;
            }
            if (savedTexts.Count != Manager.Player.TextMessages.Count)
            {
                return false;
            }
            return true;
        }
        private static bool ArePhoneCallsValidFromPath(string path)
        {
            List<Save.PhoneCall> savedCalls = Control.Load<List<Save.PhoneCall>>(path + Path.DirectorySeparatorChar + Constants.STORAGE.PERSISTENT.PHONE_CALL);
            if (savedCalls == null)
            {
                return false;
            }
            if (savedCalls.Count != Manager.Player.CallHistory.Count)
            {
                return false;
            }
            return true;
        }
        private static bool AreScriptsValidFromPath(string path)
        {
            List<Save.Script> savedScripts = Control.Load<List<Save.Script>>(path + Path.DirectorySeparatorChar + Constants.STORAGE.PERSISTENT.SCRIPT);
            if (savedScripts == null)
            {
                return false;
            }
            if (savedScripts.Count != Manager.Player.Scripts.Count)
            {
                return false;
            }
            return true;
        }
        private static bool AreEmailsValidFromPath(string path)
        {
            List<Save.Email> savedEmails = Control.Load<List<Save.Email>>(path + Path.DirectorySeparatorChar + Constants.STORAGE.PERSISTENT.EMAIL);
            if (savedEmails == null)
            {
                return false;
            }
            if (savedEmails.Count != Manager.Player.Emails.Count)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Validity depends on Save.Heart's Equals against Manager.Player.Heart, so the result
        /// follows however that type defines equality.
        /// </summary>
        private static bool IsHeartValidFromPath(string path)
        {
            Save.Heart savedHeart = Control.Load<Save.Heart>(path + Path.DirectorySeparatorChar + Constants.STORAGE.PERSISTENT.HEART);
            if (savedHeart == null)
            {
                return false;
            }
            if (!savedHeart.Equals(Manager.Player.Heart))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Does not compare the loaded state with the in-memory save state; it only requires S_ID
        /// and Route to be non-empty.
        /// </summary>
        private static bool IsSaveStateValidFromPath(string path)
        {
            Save.SaveState savedSaveState = Control.Load<Save.SaveState>(path + Path.DirectorySeparatorChar + Constants.STORAGE.PERSISTENT.SAVE_STATE);
            if (savedSaveState == null)
            {
                return false;
            }
            if (string.IsNullOrEmpty(savedSaveState.S_ID) || string.IsNullOrEmpty(savedSaveState.Route))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Runs the checks in order and stops at the first failure. The save-state check is not
        /// among them, so the zip and archive integrity checks do not look at the save-state file;
        /// IsSaveStateArchiveIntegrityMaintained checks it on its own.
        /// </summary>
        private static bool IsDataFromPathValid(string path)
        {
            if (!AreTextMessagesValidFromPath(path))
            {
                return false;
            }
            if (!ArePhoneCallsValidFromPath(path))
            {
                return false;
            }
            if (!AreScriptsValidFromPath(path))
            {
                return false;
            }
            if (!AreEmailsValidFromPath(path))
            {
                return false;
            }
            if (!IsHeartValidFromPath(path))
            {
                return false;
            }
            return true;
        }
    }
}

/*
 * Loads script text for the archive managers that derive from this class and hands out the lines
 * of named sections. A caller picks a file through one of three ResolveReader overloads. Each one
 * resolves a path with a DetermineCurrentFilePath overload and then opens it with ReadAtPath. Path
 * resolution has side effects that ReadAtPath relies on: in text-bundle mode it stores the wanted
 * file name in Name, which ReadAtPath uses as the asset name inside the bundle. The cloud-save
 * overload also records in IsPresent whether the present or the absent file was chosen. Subclasses
 * fill Sections through ParseScriptSections.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using Mystic.Config;
using static Mystic.Cloud.Manager;

namespace Mystic.Archive
{
	public abstract class BaseManager
	{
        /// <summary>
        /// Maps a section name to its lines. Only subclasses assign it, and ReadScriptAtSection
        /// assumes it has been set.
        /// </summary>
        public Dictionary<string, List<string>> Sections
        {
            get;
            protected set;
        }

        /// <summary>
        /// Written by the cloud-save overload of DetermineCurrentFilePath. It is true when
        /// PresentFile was chosen and false when the forfeited case switched to AbsentFile.
        /// </summary>
        public bool IsPresent
        {
            get;
            set;
        }

        /// <summary>
        /// Prefix for disk and Resources paths. It is also compared against the phone, dialogue and
        /// text message path constants to pick an asset bundle.
        /// </summary>
        public string BasePath
        {
            get;
            set;
        }

		/// <summary>
		/// Asset name inside a text bundle. DetermineCurrentFilePath writes it in bundle mode and
		/// ReadAtPath reads it.
		/// </summary>
		string Name
		{
			get;
			set;
		}

		/// <summary>
		/// Maps a name to its base form by replacing a two- or three-letter marker with its shorter
		/// form. Only the first matching branch runs, in the order listed, and Replace changes
		/// every occurrence of that marker. For example, "ga12" becomes "g12", while a name
		/// containing "gae" skips the ga branch and goes on to the checks below it. A name with no
		/// marker comes back unchanged.
		/// </summary>
		public static string TranslateToBaseFile(string archiveFileName)
		{
			var baseFile = archiveFileName;
			if(archiveFileName.IndexOf("ca") != -1)
			{
				baseFile = archiveFileName.Replace("ca", "c");
			}
			else if(archiveFileName.IndexOf("cp") != -1)
			{
				baseFile = archiveFileName.Replace("cp", "c");
			}
			else if(archiveFileName.IndexOf("fda") != -1)
			{
				baseFile = archiveFileName.Replace("fda", "fd");
			}
			else if(archiveFileName.IndexOf("fdp") != -1)
			{
				baseFile = archiveFileName.Replace("fdp", "fd");
			}
			else if(archiveFileName.IndexOf("ga") != -1 && archiveFileName.IndexOf("gae") == -1)
			{
				baseFile = archiveFileName.Replace("ga", "g");
			}
			else if(archiveFileName.IndexOf("gp") != -1)
			{
				baseFile = archiveFileName.Replace("gp", "g");
			}
			else if(archiveFileName.IndexOf("ha") != -1 && archiveFileName.IndexOf("hae") == -1)
			{
				baseFile = archiveFileName.Replace("ha", "h");
			}
			else if(archiveFileName.IndexOf("hp") != -1)
			{
				baseFile = archiveFileName.Replace("hp", "h");
			}
			else if(archiveFileName.IndexOf("ja") != -1 && archiveFileName.IndexOf("jae") == -1)
			{
				baseFile = archiveFileName.Replace("ja", "j");
			}
			else if(archiveFileName.IndexOf("jp") != -1)
			{
				baseFile = archiveFileName.Replace("jp", "j");
			}
			else if(archiveFileName.IndexOf("sa") != -1 && archiveFileName.IndexOf("sae") == -1)
			{
				baseFile = archiveFileName.Replace("sa", "s");
			}
			else if(archiveFileName.IndexOf("sp") != -1)
			{
				baseFile = archiveFileName.Replace("sp", "s");
			}
			else if(archiveFileName.IndexOf("ya") != -1 && archiveFileName.IndexOf("yae") == -1)
			{
				baseFile = archiveFileName.Replace("ya", "y");
			}
			else if(archiveFileName.IndexOf("yp") != -1)
			{
				baseFile = archiveFileName.Replace("yp", "y");
			}
			return baseFile;
		}

		public virtual string[] ReadScriptAtSection(string section)
        {
            // A missing or null section yields one empty line rather than an empty array, so
            // callers always get at least one element. A non-null section needs Sections to be
            // assigned first.
            string[] scriptLines = new string[] { string.Empty };
			if (section != null && this.Sections.ContainsKey(section))
			{
				scriptLines = this.Sections[section].ToArray();
			}
			return scriptLines;
		}

		protected TextReader ResolveReader(Archive.Script archiveScript, Cloud.Save.Script cloudScript, bool useBridge = false, bool storyMode = false)
		{
            // Path resolution must run before reading because it sets Name, which ReadAtPath needs
            // in bundle mode.
            string filePath = DetermineCurrentFilePath(archiveScript, cloudScript, useBridge, storyMode);
            return ReadAtPath(filePath);
        }

        protected TextReader ResolveReader(Archive.Script archiveScript, bool usePresentScript)
        {
            string filePath = DetermineCurrentFilePath(archiveScript, usePresentScript);
            return ReadAtPath(filePath);
        }

        protected TextReader ResolveReader(string archiveFileName, bool useBridge = false)
        {
            string filePath = DetermineCurrentFilePath(archiveFileName, useBridge);
            return ReadAtPath(filePath);
        }

        /// <summary>
        /// Opens the text from an asset bundle when GamePlay.UseTextAssetBundle is on, and
        /// otherwise from disk with a Resources fallback. It throws IOException when every source
        /// misses, so a returned reader is never null.
        /// </summary>
        TextReader ReadAtPath(string path)
        {
            TextReader reader = null;
            if (Control.GamePlay.UseTextAssetBundle)
            {
                TextAsset textAsset = AssetBundleManager.LoadText(path, this.Name);
                if (textAsset == null)
                {
                    // Names containing "_new" fall back to the part before the first underscore in
                    // the same bundle, so "c3_new" is looked up as "c3".
                    if(this.Name.Contains("_new"))
                    {
                        textAsset = AssetBundleManager.LoadText(path, this.Name.Split('_')[0]);
                        if (textAsset == null)
                        {
                            throw new IOException("Text bundle not found : " + path);
                        }
                        reader = new StringReader(textAsset.text);
                    }
                    else
                    {
                        throw new IOException("Text bundle not found : " + path);
                    }
                }
                else
                {
                    reader = new StringReader(textAsset.text);
                }
            }
            else
            {
                // The disk lookup sits under Application.dataPath with a .txt extension, so path P
                // becomes dataPath/P.txt. The Resources fallback uses the bare path with no
                // extension, as Resources.Load expects.
                var diskPath = Application.dataPath + Path.DirectorySeparatorChar + path + ".txt";
                FileInfo file = new FileInfo(diskPath);
                if (file != null && file.Exists)
                {
                    reader = file.OpenText();
                }
                else
                {
                    TextAsset textAsset = Resources.Load<TextAsset>(path);
                    if (textAsset != null)
                    {
                        reader = new StringReader(textAsset.text);
                    }
                    else
                    {
                        throw new IOException("Resource not found at application path : " + diskPath);
                    }
                }
            }
            return reader;
        }

        /// <summary>
        /// Picks PresentFile by default and switches to AbsentFile when the saved script is
        /// forfeited, not forced available and not in story mode. With no archive script the file
        /// name stays empty and IsPresent keeps its previous value.
        /// </summary>
        string DetermineCurrentFilePath(Archive.Script archiveScript, Cloud.Save.Script script, bool useBridge = false, bool storyMode = false)
        {
            var achiveFileName = string.Empty;
            if (archiveScript != null)
            {
                achiveFileName = archiveScript.PresentFile;
                IsPresent = true;
                if (script != null && script.Forfeited && !script.ForceAvailable && !storyMode)
                {
                    achiveFileName = archiveScript.AbsentFile;
                    IsPresent = false;
                }
            }

            // The bridge flag replaces the locale with the literal "bridge". In bundle mode that
            // selects the single bridge bundle, which has no language suffix.
            var language = !useBridge ? Localization.Locality.GetLanguage() : "bridge";
            // In bundle mode the returned value names a bundle, not a file, and the language comes
            // from AssetBundleManager's suffix rather than from Locality. A BasePath that matches
            // none of the three constants falls through to the plain path below.
            if (Control.GamePlay.UseTextAssetBundle)
            {
                var languageSuffix = AssetBundleManager.GetLanguageSuffix();
                Name = achiveFileName;
                bool isBridge = language == "bridge";
                if (isBridge)
                {
                    return Constants.ASSET_BUNDLE.TEXT_BRIDGE;
                }
                else if (BasePath == Constants.PHONE.PATH)
                {
                    return Constants.ASSET_BUNDLE.TEXT_PHONE + languageSuffix;
                }
                else if (BasePath == Constants.CHAT.DIALOGUE_PATH)
                {
                    return Constants.ASSET_BUNDLE.TEXT_SCENARIO + languageSuffix;
                }
                else if (BasePath == Constants.TEXT_MESSAGE.PATH)
                {
                    return Constants.ASSET_BUNDLE.TEXT_MESSAGES + languageSuffix;
                }
            }

            // Plain form of BasePath, language folder and file: BasePath P, language L and file F
            // give "PL/F", so BasePath is expected to end with a separator.
            return BasePath + language + "/" + achiveFileName;
        }

        /// <summary>
        /// Works like the overload above, except the caller chooses present or absent directly.
        /// IsPresent is not touched and there is no bridge option.
        /// </summary>
        string DetermineCurrentFilePath(Archive.Script archiveScript, bool usePresentScript)
        {
            var achiveFileName = string.Empty;
            if (archiveScript != null)
            {
                if (usePresentScript)
                {
                    achiveFileName = archiveScript.PresentFile;
                }
                else
                {
                    achiveFileName = archiveScript.AbsentFile;
                }
            }

            string language = Localization.Locality.GetLanguage();
            if (Control.GamePlay.UseTextAssetBundle)
            {
                var languageSuffix = AssetBundleManager.GetLanguageSuffix();
                Name = achiveFileName;
                if (BasePath == Constants.PHONE.PATH)
                {
                    return Constants.ASSET_BUNDLE.TEXT_PHONE + languageSuffix;
                }
                else if (BasePath == Constants.CHAT.DIALOGUE_PATH)
                {
                    return Constants.ASSET_BUNDLE.TEXT_SCENARIO + languageSuffix;
                }
                else if (BasePath == Constants.TEXT_MESSAGE.PATH)
                {
                    return Constants.ASSET_BUNDLE.TEXT_MESSAGES + languageSuffix;
                }
            }
            return BasePath + language + "/" + achiveFileName;
        }

        /// <summary>
        /// Variant for a file name that is already known. It uses the same bridge and bundle rules
        /// as the cloud-save overload.
        /// </summary>
        string DetermineCurrentFilePath(string achiveFileName, bool useBridge = false)
        {
            string language = !useBridge ? Localization.Locality.GetLanguage() : "bridge";

            if (Control.GamePlay.UseTextAssetBundle)
            {
                var languageSuffix = AssetBundleManager.GetLanguageSuffix();
                Name = achiveFileName;

                bool isBridge = language == "bridge";
                if (isBridge)
                {
                    return Constants.ASSET_BUNDLE.TEXT_BRIDGE;
                }
                else if (BasePath == Constants.PHONE.PATH)
                {
                    return Constants.ASSET_BUNDLE.TEXT_PHONE + languageSuffix;
                }
                else if (BasePath == Constants.CHAT.DIALOGUE_PATH)
                {
                    return Constants.ASSET_BUNDLE.TEXT_SCENARIO + languageSuffix;
                }
                else if (BasePath == Constants.TEXT_MESSAGE.PATH)
                {
                    return Constants.ASSET_BUNDLE.TEXT_MESSAGES + languageSuffix;
                }
            }

            return BasePath + language + "/" + achiveFileName;
        }

        /// <summary>
        /// Subclasses fill Sections from the given script, and ReadScriptAtSection depends on that
        /// having run.
        /// </summary>
        public abstract void ParseScriptSections(Script archiveScript);
	}
}

/*
 * Picks which profile text and image to show for an NPC from the player's route, day and section.
 * Ids follow the pattern "routeday_name_section", built by GetRoute and read back by GetRouteDay.
 * GetProfileType(name) stores the NPC in the shared SelectName. GetProfileContent,
 * GetProfileSprite and ExistsSprite all read SelectName, so it must be set first. Both content and
 * sprite selection walk their candidates in order: they keep the last entry already reached and
 * stop at the first one still ahead, reporting that id to NpcFace. Sprites come from asset
 * bundles, with a "default_" image as fallback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using Mystic.Cloud.Client;
using Mystic.Control;
using Mystic.Config.Constants;
using Mystic.Localization;

namespace Mystic.Cloud.SubManager
{
    public class MemberProfileSystem
    {
        public static string CurrentName { get; set; }
        /// <summary>
        /// Shared static state: set by GetProfileType(string) and read by every selection method
        /// below.
        /// </summary>
        public static string SelectName { get; set; }
        public static string currentRoute { get; set; }

        #region public functions

        /// <summary>
        /// Returns an empty string when there is no player or the game has not started (timestamp
        /// 0). Otherwise it sets SelectName as a side effect and returns, for example,
        /// "c12_name_2".
        /// </summary>
        public static string GetProfileType(string name) {
            Player player = Manager.Player;

            if(player != null && player.CurrentSaveState.GameStartTimestamp > 0L) {
                string route = GetRoute(player.CurrentSaveState.Route, player.GetThisDay());
                string section = player.GetThisSection();

                SelectName = name;
                return route + "_" + SelectName + "_" + section;
            }

            return string.Empty;
        }    
        /// <summary>
        /// Uses whatever SelectName was last set; it does not change it.
        /// </summary>
        public static string GetProfileType(string route, int day, int section) {
            route = GetRoute(route, day);
            return route + "_" + SelectName + "_" + section;
        }
        /// <summary>
        /// Builds a route code plus a day number from 1 to 3. Day 1 gives "f". Days 2–4 give "c",
        /// then the second route letter (or "2" for routes "h"/"s", "1" otherwise), then day−1; for
        /// example, day 3 on route "a" gives "c12". Days 5–7 give the first route letter, "1", then
        /// day−4; for example, day 6 on route "s" gives "s12". From day 8 on, the second letter is
        /// "2" and the number is day−7; for example, day 9 gives "s22". Days above 4 read route[0],
        /// so an empty route throws.
        /// </summary>
        public static string GetRoute(string route, int day) {
            if(day == 1) {
                return "f";
            } else {
                string profileType = string.Empty;

                if(day <= 4)
                    profileType = "c";
                else
                    profileType =  route[0] + "";

                if(day > 7) {
                    profileType += "2";
                } else if(day > 4) {
                    profileType += "1";
                } else if(day > 1) {
                    if(route.Length > 1)
                        profileType += route[1];
                    else if(route == "h" || route == "s")
                        profileType += "2";
                    else
                        profileType += "1";
                }

                if(day > 4) {
                    day -= 4;
                    if(day >= 4)
                        day -= 3;
                } else
                    day--;
                
                profileType += day.ToString();

                return profileType;
            }
        }

        #endregion
        #region Image type
    
        /// <summary>
        /// The local starts out null, so this always returns GetProfileSprite's result.
        /// </summary>
        public static Sprite GetProfileImage(string type, bool profile) {
            Sprite result = null;

            if(result == null) {
                result = GetProfileSprite(type, profile);
            }

            return result;
        }

        /// <summary>
        /// Goes through ExistsSprite with an empty id type, so NpcFace is also told about the
        /// default id.
        /// </summary>
        public static Sprite GetDefaultImage(string type) {
            return ExistsSprite("default_" + type, true);
        }
        #endregion

        /// <summary>
        /// The text returned is GetProfileContent's choice, which depends on SelectName and the
        /// player's progress.
        /// </summary>
        public static string GetProfileComment(string type) {
            string TEXT_PROFILE_BUNDLE = Constants.ASSET_BUNDLE.TEXT_PROFILE;
            
            if(Locality.GetLanguage() == Constants.LOCALE.KOREAN) {
                TEXT_PROFILE_BUNDLE += Constants.ASSET_BUNDLE.LANGUAGE_KO;
            } else  if(Locality.GetLanguage() == Constants.LOCALE.ENGLISH) {
                TEXT_PROFILE_BUNDLE += Constants.ASSET_BUNDLE.LANGUAGE_EN;
            }

            return GetProfileContent(type);
        }

        /// <summary>
        /// Reverses GetRoute: "f" gives 1, "c11"/"c21" gives 2 and "c13" gives 4, while "s11" gives
        /// 5 and "s23" gives 10. The checks use Contains in this order, so any id containing "f"
        /// counts as day 1. Any id that matches nothing also gives 1.
        /// </summary>
        public static int GetRouteDay(string id) {
            if(id.Contains("f")) {
                return 1;
            } else if(id.Contains("c")) {
                if(id.Contains("11") || id.Contains("21"))
                    return 2;
                else if(id.Contains("12") || id.Contains("22"))
                    return 3;
                else if(id.Contains("13") || id.Contains("23"))
                    return 4;
            } else {
                if(id.Contains("11"))
                    return 5;
                else if(id.Contains("12"))
                    return 6;
                else if(id.Contains("13"))
                    return 7;
                else if(id.Contains("21"))
                    return 8;
                else if(id.Contains("22"))
                    return 9;
                else if(id.Contains("23"))
                    return 10;
            }
            return 1;
        }

        /// <summary>
        /// Loads the "profile" text asset from the bundle for the current language. Each line is
        /// "type_name_section;text". For lines of SelectName, it keeps the text of the last line
        /// already reached. At the first line still ahead, it reports that id to NpcFace and
        /// returns the kept text. It returns "." if there is no player, no asset, or no reached
        /// line, so the file must list each NPC's lines in progress order.
        /// </summary>
        public static string GetProfileContent(string path) {
            Player player = Manager.Player;
            string TEXT_PROFILE_BUNDLE = Constants.ASSET_BUNDLE.TEXT_PROFILE;
            
            if(Locality.GetLanguage() == Constants.LOCALE.KOREAN) {
                TEXT_PROFILE_BUNDLE += Constants.ASSET_BUNDLE.LANGUAGE_KO;
            } else  if(Locality.GetLanguage() == Constants.LOCALE.ENGLISH) {
                TEXT_PROFILE_BUNDLE += Constants.ASSET_BUNDLE.LANGUAGE_EN;
            }

            TextAsset txt = AssetBundleManager.LoadText(TEXT_PROFILE_BUNDLE, "profile");

            string result = ".";
            if(player != null && txt != null) {
                string[] profile = txt.text.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);

                string route = player.CurrentSaveState.Route;
                int day = Manager.Player.GetThisDay();
                // Days above 11 are treated as day 10; day 11 itself passes through unchanged.
                if(day > 11)
                    day = 10;
                // The section string must be numeric, or Convert.ToInt32 throws FormatException.
                int section = Convert.ToInt32(player.GetThisSection());

                for(int i=0; i<profile.Length;i++) {
                    // Every line needs at least three underscore-separated parts before the
                    // semicolon, or the indexing below throws; empty lines are skipped by the split.
                    string id = profile[i].Split(';')[0];
                    string[]data = id.Split('_');
                    string type = data[0];
                    string name = data[1];
                    string clear = data[2];

                    // Keeps everything after the first ';'. For example, "c12_x_2;Hello" gives
                    // "Hello".
                    string profileText = profile[i].Substring(profile[i].IndexOf(';')+1,profile[i].Length -profile[i].IndexOf(';') -1);
                    int profileDay = GetRouteDay(type);
                    int profileSection = Convert.ToInt32(clear);
                    if(SelectName == name) {
                        // Routes starting with "s" or "h", or containing "c2", accept shared "c2"
                        // lines, "f" lines and lines of their own route letter. The other routes
                        // accept "c1", "f" and their own letter, and skip "c2".
                        if(route[0].ToString() == "s" || route[0].ToString() == "h" || route.Contains("c2")) {
                            if(type.Contains("c2") || type == "f" || type[0] == route[0]) {
                                // In this branch, an id containing "c1" never ends the scan; its
                                // text is always taken as reached.
                                if(profileDay == day && profileSection > section && !id.Contains("c1")) {
                                    NpcFace.SetNewId(SelectName,id,Constants.MEMBER_PROFILE.TYPE_TEXT);
                                    return result;
                                } else if(profileDay > day && !id.Contains("c1")) {
                                    NpcFace.SetNewId(SelectName,id,Constants.MEMBER_PROFILE.TYPE_TEXT);
                                    return result;
                                } else {
                                    result = profileText;
                                }
                            }
                        } else {
                            if(type.Contains("c1") || type == "f" || type[0] == route[0]) {
                                if(!type.Contains("c2")) {
                                    // A line is still ahead if it is on the current day with a
                                    // higher section, or on a later day. For example, on day 3 at
                                    // section 1, "c12_x_2" is ahead and "c12_x_1" is reached.
                                    if(profileDay == day && profileSection > section) {
                                        NpcFace.SetNewId(SelectName,id,Constants.MEMBER_PROFILE.TYPE_TEXT);
                                        return result;
                                    } else if(profileDay > day) {
                                        NpcFace.SetNewId(SelectName,id,Constants.MEMBER_PROFILE.TYPE_TEXT);
                                        return result;
                                    } else {
                                        result = profileText;
                                    }
                                }
                            }
                        }
                    } 
                }
            }
            return result;
        }

        /// <summary>
        /// Runs the same route, day and section selection as GetProfileContent, but over constant
        /// name lists: faces when profile is true, backgrounds otherwise. It stops at the first
        /// entry still ahead. The last reached name is loaded through ExistsSprite, and a
        /// "default_" image for SelectName is used only if that load returns null.
        /// </summary>
        public static Sprite GetProfileSprite(string path, bool profile) {
            Player player = Manager.Player;
            Sprite profileSprite = new Sprite();
            string[] imageNames = new []{String.Empty};
            string idType = Constants.MEMBER_PROFILE.TYPE_FACE;

            if(!profile)
                idType = Constants.MEMBER_PROFILE.TYPE_BG;

            if(profile) {
                imageNames = Constants.MEMBER_PROFILE.PROFILE_IMAGE_PIC;
            } else {
                imageNames = Constants.MEMBER_PROFILE.PROFILE_IMAGE_BG;
            }

            string availableImage = String.Empty;
            if(player != null) {
                string route = player.CurrentSaveState.Route;
                int day = Manager.Player.GetThisDay();
                if(day > 11)
                    day = 10;

                int section = Convert.ToInt32(player.GetThisSection());

                for(int i=0; i<imageNames.Length;i++) {
                    string[]data = imageNames[i].Split('_');
                    string type = data[0];
                    string name = data[1];
                    string clear = data[2];
                    int profileDay = GetRouteDay(type);
                    int profileSection = Convert.ToInt32(clear);
                    if(SelectName == name) {
                        if(route[0].ToString() == "s" || route[0].ToString() == "h" || route.Contains("c2")) {
                            if(type.Contains("c2") || type == "f" || type[0] == route[0]) {
                                if(profileDay == day && profileSection > section && !imageNames[i].Contains("c1")) {
                                    //현재 시간 얼굴 x
                                    break;
                                } else if(profileDay > day && !imageNames[i].Contains("c1")) {
                                    break;
                                } else { // 올바른 이미지
                                    availableImage = imageNames[i];
                                }
                            }
                        } else {
                            if(type.Contains("c1") || type == "f" || type[0] == route[0]) {
                                if(!type.Contains("c2")) {
                                    if(profileDay == day && profileSection > section) {
                                        break;
                                    } else if(profileDay > day) {
                                        break;
                                    } else {
                                        availableImage = imageNames[i];
                                    }
                                }
                            }
                        }
                    } 
                }
                // If nothing was reached, or there is no player, the empty Sprite built above is
                // returned as is, without the default fallback.
                if(availableImage != String.Empty) {
                    profileSprite = ExistsSprite(availableImage, profile, idType);
                }
            } 
            if(profileSprite == null) {
                return profileSprite = ExistsSprite("default_" + SelectName,profile);
            } else {
                return profileSprite;
            }    
        }

        /// <summary>
        /// Reports the id to NpcFace before trying to load, whether or not the load succeeds. It
        /// searches bundles in the order of the profile or background map, using each key only as a
        /// path suffix. It returns a sprite from the first texture found, or null.
        /// </summary>
        public static Sprite ExistsSprite(string type, bool profile, string idType = "") {
            Texture2D image = null;

            NpcFace.SetNewId(SelectName, type, idType);

            if(profile) {
                foreach(KeyValuePair<string, int> item in Constants.MEMBER_PROFILE.PROFILE_MAP) {
                    if(AssetBundleManager.BundleContainCheck(Constants.MEMBER_PROFILE.PATH + item.Key))
                    {
                        image = AssetBundleManager.LoadTexture(Constants.MEMBER_PROFILE.PATH + item.Key, type);
                    }
                    if(image != null) {
                        return PhotoTexture.CreateSpriteFromTexture2D(image);
                    }
                }
            } else {
                foreach(KeyValuePair<string, int> item in Constants.MEMBER_PROFILE.BACKGROUND_MAP) {
                if(AssetBundleManager.BundleContainCheck(Constants.MEMBER_PROFILE.PATH + item.Key))
                    {
                        image = AssetBundleManager.LoadTexture(Constants.MEMBER_PROFILE.PATH + item.Key, type);
                    }
                    if(image != null) {
                        return PhotoTexture.CreateSpriteFromTexture2D(image);
                    }
                }
            }

            if(image != null) {
                return PhotoTexture.CreateSpriteFromTexture2D(image);
            }

            return null;
        }

        /// <summary>
        /// The lookup key is the first route letter, plus the second for "c" and "f" routes. For
        /// example, "c2x" gives "c2" and "s" gives "s". An unknown key returns null, and an empty
        /// route, or a one-letter "c" or "f" route, throws.
        /// </summary>
        public static string[] GetProfileBundleName(string route, bool background) {
            string routeFront = string.Empty;
            routeFront += route[0];
            if(routeFront == "c" || routeFront == "f") {
                routeFront += route[1];
            }
                
            if(Constants.MEMBER_PROFILE.ROUTE_MAP.ContainsKey(routeFront)) {
                return Constants.MEMBER_PROFILE.ROUTE_MAP[routeFront];
            }
            return null;
        }   
    }
}

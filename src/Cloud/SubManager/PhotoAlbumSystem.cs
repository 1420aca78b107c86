/*
 * Keeps the album's current type and photo list in shared static properties and reads a single
 * photo's status from a status list.
 */
using System;
using System.Collections.Generic;
using Mystic.Cloud.Client;
using Mystic.Cloud.Save;
using Mystic.Config;
using Mystic.Config.Constants;

using UnityEngine;

namespace Mystic.Cloud.SubManager
{
    public class PhotoAlbumSystem
    {


        public PhotoAlbumSystem()
        {
        }

        public static string CurrentType { get; set; }
        public static List<int> CurrentPhotoList { get; set; }

        // Return given position's photo status
        public static int GetPhotoStatusByIndex(List<int> photoStatusList, int index) {

           // Positions at or past the end of the list report LOCKED; for example, index 5 on a
           // 3-entry list. A negative index throws.
           int status = PHOTO_ALBUM.STATUS.LOCKED;
            if(index < photoStatusList.Count) {
                status = photoStatusList[index];
            }

            return status;
        }
    }
}

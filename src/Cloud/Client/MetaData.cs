using Mystic.Config;
using Mystic.Control;
using Mystic.Native.Photo;
using UnityEngine;

namespace Mystic.Cloud.Client {
  public class MetaData {
    /// <summary>
    /// Gets or sets the user's profile photo.
    /// </summary>
    public Sprite ProfilePhoto { get; set; }

    public MetaData () {
    }

    /// <summary>
    /// Sets user profile photo from path or from default.
    /// </summary>
    /// <param name="profilePhotoPath">Profile photo path.</param>
    public void SetprofilePhoto (string profilePhotoPath = null) {
      // A stored default-photo choice takes precedence over any given path; the name is loaded
      // from the bundled PlayerProfile resources.
      if (PlayerPrefs.HasKey (Constants.SETTING.PREFS.DEFAULT_PROFILE_PHOTO)) {
        Texture2D texture = Resources.Load ("PlayerProfile/" + PlayerPrefs.GetString (Constants.SETTING.PREFS.DEFAULT_PROFILE_PHOTO)) as Texture2D;
        ProfilePhoto = PhotoTexture.CreateSpriteFromTexture2D (texture, false);
      }
      else if (profilePhotoPath != null) {
        Texture2D image = Mystic.Native.Photo.Control.ReadPersistedImage (profilePhotoPath);
        // An unreadable image leaves the current ProfilePhoto unchanged.
        if (image != null) {
          ProfilePhoto = PhotoTexture.CreateSpriteFromTexture2D (image, true);
        }
      }
    }
  }
}

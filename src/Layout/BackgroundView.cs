/*
 * Swaps the sprite of the Image on this GameObject and plays an optional shake animation on it.
 * Awake caches both components. ChangeImage either loads a texture by name or takes a ready
 * sprite, and it returns false when nothing could be set.
 */
using DG.Tweening;
using Mystic.Component;
using Mystic.Config;
using Mystic.Control;
using UnityEngine;
using UnityEngine.UI;

namespace Mystic.Layout
{
    public class BackgroundView : MonoBehaviour
    {
        /// <summary>
        /// Null when the GameObject has no Animation, which Shake checks before playing.
        /// </summary>
        public Animation Anim { get; private set; }
        public Image Img { get; private set; }

        public void Shake()
        {
            if (Anim != null) { Anim.Play("Shake"); }
        }

        /// <summary>
        /// A name is looked up in the CG bundles first and then the BG bundles; if it is in
        /// neither, a warning is logged and false is returned, while a null name returns false
        /// without logging.
        /// </summary>
        public bool ChangeImage(string backgroundName)
        {
            bool isSuccess = false;
            if (backgroundName != null && this.Img != null)
            {
                Texture2D texture = AssetBundleManager.SearchForTexture(AssetBundleManager.BundleType.CG, backgroundName);
                if (texture != null)
                {
                    this.Img.sprite = PhotoTexture.CreateSpriteFromTexture2D(texture);
                    isSuccess = true;
                }
                else
                {
                    texture = AssetBundleManager.SearchForTexture(AssetBundleManager.BundleType.BG, backgroundName);
                    if (texture != null)
                    {
                        this.Img.sprite = PhotoTexture.CreateSpriteFromTexture2D(texture);
                        isSuccess = true;
                    }
                    else
                    {
                        Debug.Log("WARNING: " + backgroundName + " was not found in any CG or BG bundles.");
                    }
                }

            }
            return isSuccess;
        }

        /// <summary>
        /// Returns true whenever Img exists, whatever sprite is passed.
        /// </summary>
        public bool ChangeImage(Sprite sprite){
            bool isSuccess = false;
            if (this.Img != null)
            {
                this.Img.sprite = sprite;
                isSuccess = true;
            }
            return isSuccess;
        }


        /// <summary>
        /// Calls made before Awake see a null Img and return false.
        /// </summary>
        private void Awake()
        {
            Anim = GetComponent<Animation>();
            Img = GetComponent<Image>();
        }

    }
}

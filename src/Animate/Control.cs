/*
 * Spawns short UI animation prefabs loaded from Resources under Prefabs/Animation and parents them
 * to one shared canvas that is looked up once and then cached. Every spawning method goes through
 * GetSafeParent, and most go through SpawnChild, which can also set the prefab's Animator speed.
 * The fade-out and fade-in overlays are tracked in two static fields, so at most one of each
 * exists and showing one removes the other. All state is static, so the class is used without an
 * instance.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Mystic.Animate
{
    public class Control : MonoBehaviour
    {
        /// <summary>
        /// Filled by GetSafeParent. Unity's null check also treats a destroyed canvas as null, so a
        /// new lookup happens once the cached canvas is gone.
        /// </summary>
        static Canvas parentCanvas;

        static GameObject lastFadeOut;
        static GameObject lastFadeIn;

        public static void ShowHeartPlus(bool positive = true, string route = "")
        {
            // The flag picks the prefab: false loads Prefabs/Animation/Minus and true loads Plus.
            // The route only sets the tint.
            string suffix = positive ? "Plus" : "Minus";

            GameObject heartPlusObject = Instantiate(Resources.Load("Prefabs/Animation/" + suffix)) as GameObject;
            heartPlusObject.GetComponent<Image>().color = Mystic.Control.NPCMeta.ResolveColorByRoute(route);
            heartPlusObject.transform.SetParent(GetSafeParent(), false);
        }

        public static void ShowSpeechless()
        {
            SpawnChild("Speechless", 2f);
        }

        public static void ShowLightning()
        {
            SpawnChild("Lightning", 2f);
        }

        public static void ShowHeart()
        {
            SpawnChild("Heart", 2f);
        }

        public static void ShowAnnoyed()
        {
            SpawnChild("Annoyed", 2f);
        }

        public static void ShowFlash()
        {
            SpawnChild("Flash");
        }

        public static void FadeOut()
        {
            // Removing the live fade-in first stops the two overlays from stacking. The null check
            // on lastFadeOut then keeps repeated calls from spawning duplicates.
            if (lastFadeIn != null)
            {
                Destroy(lastFadeIn);
                lastFadeIn = null;
            }

            if (lastFadeOut == null)
            {
                lastFadeOut = SpawnChild("FadeOut");
            }
        }

        public static void FadeIn()
        {
            // Mirrors FadeOut: it drops any fade-out and spawns a fade-in only if none is alive.
            if (lastFadeOut != null)
            {
                Destroy(lastFadeOut);
                lastFadeOut = null;
            }

            if (lastFadeIn == null)
            {
                lastFadeIn = SpawnChild("FadeIn");
            }
        }

        public static void ShowParticle(int particleIndex = 0, int spriteIndex = 0)
        {
            // Only particle prefabs 1 to 6 and sprites 1 to 4 are accepted. The default values of
            // 0 make the call do nothing.
            if (particleIndex > 0 && particleIndex < 7 && spriteIndex > 0 && spriteIndex < 5)
            {
                GameObject particleObject = Instantiate(Resources.Load("Prefabs/Animation/Particle/Particle" + particleIndex)) as GameObject;
                // The playback speed is drawn at random and scaled by 100, so a draw of 75 gives
                // speed 0.75.
                particleObject.GetComponent<Animator>().speed = Probability.Next(50, 100) / 100f;
                particleObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Particle/" + spriteIndex);
                particleObject.transform.SetParent(GetSafeParent(), false);
            }
        }

        static GameObject SpawnChild(string name, float speed = 0f)
        {
            GameObject child = Instantiate<GameObject>(Resources.Load<GameObject>("Prefabs/Animation/" + name));
            if (child != null)
            {
                // Passing false keeps the prefab's own local layout under the canvas instead of
                // preserving its world position.
                child.transform.SetParent(GetSafeParent(), false);
                // With a speed of 0 or less, which is the default, the Animator is never touched,
                // so callers that pass no speed don't need an Animator on the prefab.
                if (speed > 0f)
                {
                    child.GetComponent<Animator>().speed = speed;
                }
            }

            return child;
        }

        static Transform GetSafeParent()
        {
            if (parentCanvas == null)
            {
                parentCanvas = Mystic.Control.UserInterface.GetHighestOrderCanvas(false);
            }

            return parentCanvas.transform;
        }
    }
}

/*
 * Maps a route string to its character's display color: an exact match of the good-route constant,
 * or any route containing that character's bad-route constant, picks the color, tested in the
 * order JUMIN, ZEN, SEVEN, YOOSUNG, JAEHEE with the first hit winning.
 */
using UnityEngine;

namespace Mystic.Control
{
    using Config = Mystic.Config;
    using Constants = Mystic.Config.Constants;

    public class NPCMeta : MonoBehaviour
    {
        public static Color32 ResolveColorByRoute(string route)
        {
            // Returned unchanged when no branch matches.
            Color32 retColor = new Color32(255, 255, 255, 1);

            if (route == Constants.ROUTES.JUMIN || route.Contains(Constants.ROUTES.JUMIN_BAD))
            {
                retColor = Constants.COLOR.JUMIN;
            }
            else if (route == Constants.ROUTES.ZEN || route.Contains(Constants.ROUTES.ZEN_BAD))
            {
                retColor = Constants.COLOR.ZEN;
            }
            else if (route == Constants.ROUTES.SEVEN || route.Contains(Constants.ROUTES.SEVEN_BAD))
            {
                retColor = Constants.COLOR.SEVEN;
            }
            else if (route == Constants.ROUTES.YOOSUNG || route.Contains(Constants.ROUTES.YOOSUNG_BAD))
            {
                retColor = Constants.COLOR.YOOSUNG;
            }
            else if (route == Constants.ROUTES.JAEHEE || route.Contains(Constants.ROUTES.JAEHEE_BAD))
            {
                retColor = Constants.COLOR.JAEHEE;
            }

            return retColor;
        }
    }
}

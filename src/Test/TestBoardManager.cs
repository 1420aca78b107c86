/*
 * Declares an empty MonoBehaviour component with no fields or behaviour.
 */
using Mystic.Cloud;
using Mystic.Config.Constants;
using Mystic.Control;
using Mystic.Layout;
using Mystic.Localization;
using Mystic.Threading;
using UnityEngine;
using UnityEngine.UI;


namespace Mystic.Test
{
    public class TestBoardManager : MonoBehaviour
    {
    }
}

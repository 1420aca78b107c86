using Mystic.Component.Transitory;
using UnityEngine;
using UnityEngine.UI;

namespace Mystic.Component
{
    /// <summary>
    /// Full-screen loading picture of the player's route, shown while a chat room opens;
    /// UserInterface.RemoveLoadingView takes it down.
    /// </summary>
    public class LoadingView : BaseTransitory
    {
        public Image routeImage;

        public LoadingView SetRouteImage(Sprite sprite)
        {
            routeImage.sprite = sprite;
            return this;
        }
    }
}

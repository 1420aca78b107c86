using Mystic.Component.Transitory;

namespace Mystic.Component
{
    /// <summary>
    /// Dimming layer put over the top canvas by UserInterface.ShowDarkOverlay.
    /// </summary>
    public class DarkOverlay : BaseTransitory
    {
    }
}

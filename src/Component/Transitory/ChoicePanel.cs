namespace Mystic.Component.Transitory
{
    /// <summary>
    /// Holds the choice buttons that UserInterface.ShowChoices parents to it; a chosen button
    /// closes the panel.
    /// </summary>
    public class ChoicePanel : BaseTransitory
    {
    }
}

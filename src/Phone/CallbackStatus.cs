namespace Mystic.Phone
{
    /// <summary>
    /// How an outgoing call reaches the character: Normal is the default of a call that no
    /// callback section chose.
    /// </summary>
    public enum CallbackStatus
    {
        Normal,
        OnTime,
        Late,
        Machine
    }
}

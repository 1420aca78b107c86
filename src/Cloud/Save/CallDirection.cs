namespace Mystic.Cloud.Save
{
    /// <summary>
    /// Who placed a call in the call history.
    /// </summary>
    public enum CallDirection
    {
        Incoming,
        Outgoing
    }
}

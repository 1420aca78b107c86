namespace Mystic.Storage
{
    /// <summary>
    /// The outcome of a Control.Save: Success, or the kind of exception that stopped the write.
    /// </summary>
    public enum ErrorCode
    {
        Success,
        Unauthorized,
        ArgumentNull,
        Argument,
        PathTooLong,
        DirectoryNotFound,
        IO,
        NotSupported
    }
}

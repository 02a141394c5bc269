namespace Talribex.Update
{
    /// <summary>
    /// Steps and errors that <see cref="Updater"/> reports through its ProcessMessageEvent.
    /// </summary>
    public enum Enum_processMessage
    {
        CHECKING,
        FILE_ERROR,
        DOWNOLOADING,
        FINISHED_DOWNLOADING,
        NETWORK_ERROR,
        UPDATE_AVAILABLE,
        NO_UPDATE_AVAILABLE,
        START_DOWNLOAD
    }
}

namespace Talribex.Update
{
    /// <summary>
    /// Outcome of <see cref="Updater.CheckUpdatePresence"/>.
    /// </summary>
    public enum Enum_updateType
    {
        /// <summary>A newer release is on the server.</summary>
        MajorNewVersion,
        /// <summary>A newer pre-release is on the server (only when pre-releases are allowed).</summary>
        PreNewVersion,
        /// <summary>Nothing newer than the current version.</summary>
        NoUpdate,
        /// <summary>The check could not be done; the reason was sent as a process message.</summary>
        NothingToDo
    }
}

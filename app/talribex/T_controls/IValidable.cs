using System;

namespace talribex.T_controls
{
    /// <summary>
    /// An input control that checks its content against its rules.
    /// </summary>
    public interface IValidable
    {
        /// <summary>Raised when the content turns invalid.</summary>
        event EventHandler InvalidEvent;

        /// <summary>Raised when the content turns valid.</summary>
        event EventHandler ValidEvent;

        /// <summary>Whether the content passes the rules.</summary>
        bool IsValid { get; }

        /// <summary>Checks the content against the rules and shows the result.</summary>
        void Check(bool lightmode = false);
    }
}

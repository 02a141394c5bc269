/*
 * Carries one progress report of a firmware update: the step or result reached and how far that
 * step has gone.
 */
using System;

namespace talribex.dfu
{
    public class FirmwareUpdateProgressEventArgs : EventArgs
    {
        public Enum_DFUupdateMessage Code { get; }

        /// <summary>Progress of the current step, 0 to 100.</summary>
        public int Percentage { get; }

        public FirmwareUpdateProgressEventArgs(Enum_DFUupdateMessage code, int percentage)
        {
            Code = code;
            Percentage = percentage;
        }
    }
}

using System;
using System.Windows.Forms;
using System.Reflection;

namespace talribex.T_tools.dev
{
    /// <summary>
    /// This class allows safe operations in the parent thread
    /// </summary>
    /// <remarks>
    /// Inspired by this stackoverflow answer:
    /// https://stackoverflow.com/a/10775514
    /// </remarks>
    [CryptoObfuscatorHelper.Obfuscation(Exclude = true, Feature = "renaming", ApplyToMembers = true)]
    public sealed class ControlExtensions_dynamic : IDisposable
    {
        /// <summary>
        /// Typed dynamic so any object exposing InvokeRequired, Invoke, BeginInvoke, Disposing and
        /// IsDisposed works; member names are resolved only at run time.
        /// </summary>
        private dynamic _owner;
        private bool disposedValue = false;

        /// <summary>
        /// The creator must be passed to the contructor
        /// </summary>
        /// <param name="creatorInstance">the creator instance, eg the main form</param>
        public ControlExtensions_dynamic(dynamic creatorInstance)
        {
            _owner = creatorInstance;
        }
        void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    // Clearing the owner makes later SafeExecution and SafeBeginExecution calls
                    // return without running the code.
                    _owner = null;
                }
                disposedValue = true;
            }
        }
        #region IDisposable Support
        public void Dispose()
        {
            Dispose(true);
        }
        #endregion

        /// <summary>
        /// Allowes safe execution in the creator thread 
        /// </summary>
        /// <param name="code">the code to execute</param>
        public void SafeExecution(Action code)
        {
            try
            {
                if (_owner == null) return;

                // Marshals to the owner's thread only from another thread; on the owner's thread
                // the code runs inline.
                if (_owner.InvokeRequired)
                {
                    // Blocks until the owner's thread has run the code; exceptions thrown inside
                    // the code reach the catch below.
                    _owner.Invoke(code);
                }
                else
                    code();

            }
            catch (Exception e)
            {
                // Errors are swallowed once the owner is cleared, disposing or disposed, so
                // shutdown races stay quiet; otherwise rethrown.
                if (!(_owner == null || _owner.Disposing || _owner.IsDisposed))
                    throw e;
            }
        }

        /// <summary>
        /// Allowes safe execution in the creator thread, with an async approach
        /// </summary>
        /// <param name="code">the code to execute</param>
        public void SafeBeginExecution(Action code)
        {
            try
            {
                if (_owner == null) return;

                if (_owner.InvokeRequired)
                {
                    // Returns without waiting, so exceptions from the queued code do not reach
                    // this catch.
                    _owner.BeginInvoke(code);
                }
                else
                    code();

            }
            catch (Exception e)
            {
                if (!(_owner == null || _owner.Disposing || _owner.IsDisposed))
                    throw e;
            }
        }

    }
}

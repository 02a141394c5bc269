using System;

namespace talribex.T_tools.dev
{
    /// <summary>
    /// Execution Extension, handles exceptions in controls.
    /// </summary>
    public sealed class ControlExtensions_dynamic : IDisposable
    {
        private bool disposedValue = false;
        dynamic _owner;
        /// <summary>
        /// The owner is late-bound, so InvokeRequired, BeginInvoke, Invoke, Disposing and
        /// IsDisposed are looked up at run time; an owner lacking them fails inside the try.
        /// </summary>
        public ControlExtensions_dynamic(dynamic creatorInstance)
        {
            _owner = creatorInstance;
        }
        private void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    // After Dispose both execution methods return without running the action.
                    _owner = null;
                }
                disposedValue = true;
            }
        }

        /// <summary>
        /// Safe execution without waiting, if can execute it executes, otherwise the exception is ignored when the control is gone.
        /// </summary>
        /// <param name="code">code that is execute. Use {}. </param>
        public void SafeBeginExecution(Action code)
        {
            try
            {
                if (_owner == null) return;

                // Off the owner's thread the action is queued and this returns at once, so
                // exceptions raised later inside the action are not caught here.
                if (_owner.InvokeRequired)
                    _owner.BeginInvoke(code); else code();

            }
            catch (Exception e)
            {
                // The exception is swallowed only when the owner is gone, disposed or disposing;
                // otherwise it is rethrown, and "throw e" resets its stack trace.
                if (!(_owner == null || _owner.Disposing || _owner.IsDisposed))
                {
                    throw e;
                }
            }
        }

        /// <summary>
        /// Safe execution, if can execute it executes, otherwise the exception is ignored when the control is gone.
        /// </summary>
        /// <param name="code">code that is execute. Use {}. </param>
        public void SafeExecution(Action code)
        {
            try
            {
                if (_owner == null) return;

                if (_owner.InvokeRequired)
                    _owner.Invoke(code); else code();

            }
            catch (Exception e)
            {
                if (!(_owner == null || _owner.Disposing || _owner.IsDisposed))
                {
                    throw e;
                }
            }
        }
        /// <summary>
        /// To dispose the instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }
    }
}

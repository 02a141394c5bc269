using System;
using System.Threading;
using System.Windows.Forms;
using talribex.T_tools.dev;

namespace talribex.T_FTools.dev
{
    /// <summary>
    /// Runs code on the thread of a control, from whatever thread calls it.
    /// </summary>
    public sealed class ControlExtensions_nonStatic
    {
        private readonly Control _owner;
        private readonly ControlExtensions_dynamic _executer;

        /// <param name="owner">the control whose thread runs the code, eg the main form</param>
        public ControlExtensions_nonStatic(Control owner)
        {
            _owner = owner;
            _executer = new ControlExtensions_dynamic(owner);
        }

        /// <summary>
        /// True when the caller is not on the owner's thread.
        /// </summary>
        public bool InvokeRequired => _owner.InvokeRequired;

        /// <summary>
        /// Runs the code on the owner's thread and waits for it; errors once the owner is gone are
        /// dropped.
        /// </summary>
        public void SafeExecution(Action code)
        {
            _executer.SafeExecution(code);
        }

        /// <summary>
        /// Runs the code on the owner's thread, giving it that thread, and waits for it. An error
        /// in the code goes to <paramref name="onError"/> on the calling thread, unless the owner
        /// is already being disposed.
        /// </summary>
        public void Invoke(Action<Thread> code, Action<Exception> onError)
        {
            try
            {
                if (_owner.InvokeRequired)
                    _owner.Invoke(new MethodInvoker(() => code(Thread.CurrentThread)));
                else
                    code(Thread.CurrentThread);
            }
            catch (Exception e)
            {
                if (_owner.Disposing || _owner.IsDisposed)
                    return;
                onError?.Invoke(e);
            }
        }
    }
}

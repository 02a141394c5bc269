/*
 * Runs a delegate on the thread that owns a Windows Forms control.
 */
using System;
using System.Windows.Forms;

namespace talribex.personal {
	public static class ControlExtensions_generic {
		public static void UIThread(this Control control, Action code) {
			if (control.InvokeRequired) {
				// Asynchronous: the caller returns before the code runs.
				control.BeginInvoke(code);
			} else {
				code.Invoke();
			}
		}
	}
}

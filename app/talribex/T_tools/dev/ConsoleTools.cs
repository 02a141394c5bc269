using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

/// <summary>
/// Various static console tools to be use
/// </summary>
namespace talribex.T_tools.dev
    {
    /// <summary>
    /// Win32 helpers for the process console; they only have an effect on Windows with a console
    /// attached.
    /// </summary>
    public static class ConsoleTools
        {
        /// <summary>
        /// Native console functions used to disable the in-app Quick-Edit mode
        /// source : https://stackoverflow.com/questions/30511002/disable-quick-edit-mode-in-my-c-sharp-console-application
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern bool GetConsoleMode(IntPtr hConsoleHandle, out uint lpMode);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern IntPtr GetStdHandle(int nStdHandle);

        [DllImport("kernel32.dll")]
        private static extern bool SetConsoleMode(IntPtr hConsoleHandle, uint lpMode);

        [DllImport("user32.dll")]
        public static extern bool ShowWindow(IntPtr hWnd, int cmdShow);

        /// <remarks>
        /// source : https://stackoverflow.com/questions/30511002/disable-quick-edit-mode-in-my-c-sharp-console-application
        /// Disables the quick edit mode on app console.
        /// </remarks>
        /// <returns>
        /// <c>true</c> if this instance disable quick edit mode on app console; otherwise, <c>false</c>.
        /// </returns>
        public static bool DisableQuickEditModeOnAppConsole()
            {
            // -10 selects the standard input handle; quick-edit is a flag of the input buffer
            // mode.
            IntPtr stdInConsoleStandardHandle = GetStdHandle(-10);
            uint hConsoleMode;
            // Fails when standard input is not a console, for example when it is redirected;
            // nothing is changed in that case.
            if (!GetConsoleMode(stdInConsoleStandardHandle, out hConsoleMode))
                {
                //ERROR
                return false;
                }

            // Only bit 0x40 is cleared, and all other mode bits read above are written back
            // unchanged.
            hConsoleMode = hConsoleMode & ~0x40u; //this is the MAGIC. if you use 0x040 it will disable QuickEdit mode.
            if (!SetConsoleMode(stdInConsoleStandardHandle, hConsoleMode))
                {
                //ERROR
                return false;
                }

            return true;
            }

        /// <summary>
        /// Maximizes the window.
        /// </summary>
        public static void MaximizeWindow()
            {
            // 3 is the show-maximized command. When the process has no main window the handle is
            // zero, and the result is ignored.
            bool aa = ShowWindow(Process.GetCurrentProcess().MainWindowHandle, 3);
            }
        }
    }

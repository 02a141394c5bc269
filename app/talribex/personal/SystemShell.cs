using System;
using System.Diagnostics;

namespace talribex.personal {
    /// <summary>
    /// Opens a web address, a mailto: link or a document with the system's program for it, as
    /// Process.Start does on Windows. Mono's shell execution does not open them; xdg-open does.
    /// </summary>
    static class SystemShell {
        public static void Open(string target) {
            if (Environment.OSVersion.Platform == PlatformID.Unix) Process.Start("xdg-open", "\"" + target + "\"");
            else Process.Start(target);
        }
    }
}

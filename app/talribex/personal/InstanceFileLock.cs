using System;
using System.IO;

namespace talribex.personal
{
    /// <summary>
    /// Program's single-instance check under Mono, whose named mutexes are seen by their own
    /// process only: there a copy of the program also holds a lock on a file in the temporary
    /// folder, which a second copy cannot take; the system lets it go when the process ends
    /// (e.g. after Application.Restart). Elsewhere the mutex alone decides.
    /// </summary>
    internal static class InstanceFileLock
    {
        private static FileStream file;

        internal static bool Take(string name)
        {
            if (Type.GetType("Mono.Runtime") == null) return true;
            try
            {
                file = file ?? new FileStream(Path.Combine(Path.GetTempPath(), name + ".lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                file.Lock(0, 1);
                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }
    }
}

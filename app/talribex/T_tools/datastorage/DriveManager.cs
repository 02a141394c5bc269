/*
 * Formats a removable drive by running an external command with no window. The arguments are
 * assembled from the chosen file system, a sanitised label, and optional quick-format, compression
 * and cluster-size switches. Success depends only on the process exit code; the output is read and
 * discarded.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using BelnoVio;

namespace talribex.T_tools.datastorage
{
    public class DriveManager
    {
        /// <summary>
        /// Member names go into the command arguments verbatim through ToString, for example FAT32.
        /// </summary>
        public enum DriveFormats
        {
            FAT,
            FAT32,
            NTFS,
            EXFAT,
            UDF
        }
        public DriveManager()
        {
            
        }

        
        /// <summary>
        /// Returns false for any drive not reported as removable, on any exception while starting
        /// or waiting for the process, and when the format command ends with an error code.
        /// </summary>
        public static bool FormatDrive_CommandLine(DriveInfo driveInfo, string label = "", DriveFormats fileSystem = DriveFormats.FAT32, bool quickFormat = true, bool enableCompression = false, int? clusterSize = null)
        {
            if (driveInfo.DriveType != DriveType.Removable)
            {
                return false;
            }
                

            try
            {
                // Keeps only letters and digits, so "My Disk-1" becomes "MyDisk1"; a null label
                // becomes empty.
                label = label == null ? "" : new string(label.Where(char.IsLetterOrDigit).ToArray());

                ProcessStartInfo psi = new ProcessStartInfo();
                psi.FileName = IconSite.FreeDatabase(5030);
                psi.WorkingDirectory = Environment.SystemDirectory;
                // The compression switch is added only for NTFS, and the cluster size only when a
                // value is given. The drive name has a substring removed before it is appended.
                psi.Arguments = IconSite.FreeDatabase(5051) + fileSystem.ToString() +
                            IconSite.FreeDatabase(5060) + label +
                            (quickFormat ? IconSite.FreeDatabase(5081) : "") +
                            (fileSystem == DriveFormats.NTFS && enableCompression ? IconSite.FreeDatabase(5088) : "") +
                            (clusterSize.HasValue ? IconSite.FreeDatabase(5095) + clusterSize.Value.ToString() : "") +
                            IconSite.FreeDatabase(340) +
                            driveInfo.Name.Replace(IconSite.FreeDatabase(646), "");
                psi.UseShellExecute = false;
                psi.CreateNoWindow = true;
                psi.RedirectStandardOutput = true;
                // Input is redirected so the code can write to the command's standard input below.
                psi.RedirectStandardInput = true;
                Process formatProcess;

                /* Specifies the ProcessStartInfo to use when starting the process */
                ProcessStartInfo processStartInfo = psi;
                Console.WriteLine("");
                // Any exception while starting, writing or waiting ends in the catch, and the
                // method returns false.
                formatProcess = Process.Start(processStartInfo);
                
                    formatProcess.StandardInput.WriteLine(); /* for answering yes/no prompts */
                /* feed input stream */
                formatProcess.StandardOutput.ReadToEnd();
                // Output is read to the end before WaitForExit, because a full redirected output
                // buffer would block the child and hang the wait.
                formatProcess.WaitForExit();
                if (formatProcess.ExitCode != 0)
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                return false;
            }
            return true;
        }


    }
}

/*
 * Wraps FluentFTP for one server account and a base folder, with every public operation creating
 * its own FtpClient, setting host, port and credentials from the fields fixed in the constructor,
 * building a remote path under the base folder, then connecting, acting and disconnecting. No
 * connection is shared between calls, so the methods need no call order and Dispose has nothing to
 * release. Failures are caught and mapped to Enum_result.ERROR, with FixException picking the most
 * specific message for the out error parameter. Downloads copy the remote stream in 8 KB blocks,
 * report progress through DownloadPercentEvent and, in the task variant, report the outcome
 * through DownloadResultEvent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using FluentFTP;

namespace talribex.T_tools.network
{
    public class FTPClient: IDisposable
    {
        /// <summary>
        /// Outcome of an operation; ALREADY_PRESENT means a download found an equal local file or
        /// an upload was skipped because the remote file exists.
        /// </summary>
        public enum Enum_result
        {
            DONE,
            ALREADY_PRESENT,
            NOT_FOUND,
            ERROR
        }

        /// <summary>
        /// Raised with a rounded 0 to 100 value on the thread doing the download, which for
        /// DownloadFileFromDirectoryByTask is a pool thread.
        /// </summary>
        public event EventHandler<int> DownloadPercentEvent;
        /// <summary>
        /// Raised only by GetFileListFromDirectory after a successful listing, with the same array
        /// it returns.
        /// </summary>
        public event EventHandler<string[]> DirectoryListReadyEvent;
        /// <summary>
        /// Raised by DownloadFileFromDirectoryByTask with the result and the local path the
        /// download aimed at.
        /// </summary>
        public event EventHandler<Tuple<Enum_result, string>> DownloadResultEvent;

        
        private readonly int port;
        private readonly string path;
        private readonly string host;
        private readonly string pwd;
        private readonly string user;

        public FTPClient(string server, int port, string username, string pwd, string ftpfolder)
        {
            this.host = server;
            this.port = port;
            this.user = username;
            this.pwd = pwd;
            // Backslashes become slashes and doubled slashes are collapsed once, so pub\in and
            // pub\\in both become pub/in; the methods below wrap this value in slashes and
            // collapse again.
            this.path = ftpfolder.Replace("\\", "/").Replace("//", "/");
        }

        /// <summary>
        /// Empty because every method creates and releases its own FtpClient.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Returns the deepest non-empty message up to two InnerException levels down, so an outer
        /// error wrapping an inner one whose message is "timeout" yields "timeout"; the second
        /// level is looked at only when the first inner message is non-empty, otherwise the outer
        /// message is used.
        /// </summary>
        private string FixException(Exception exception)
        {
            if (exception.InnerException != null)
            {
                if (!string.IsNullOrEmpty(exception.InnerException.Message))
                {
                    if (exception.InnerException.InnerException != null)
                    {
                        if (!string.IsNullOrEmpty(exception.InnerException.InnerException.Message))
                        {
                            return exception.InnerException.InnerException.Message;
                        }
                    }

                    return exception.InnerException.Message;
                }
            }
          
            return exception.Message;
        }

        private void OnDownloadPercentEvent(long byteTransferred, long totalBytes)
        {
            // Percent is rounded, so 512 of 1024 bytes gives 50; a totalBytes of zero raises no
            // event, since no percentage can be computed.
            if (totalBytes == 0)
            {
                return;
            }

            DownloadPercentEvent?.Invoke(this, Convert.ToInt32(((byteTransferred * 100.0) / totalBytes)));
        }

        public Enum_result CreateDirectory(string directoryName, out string error)
        {
            using (var ftpX = new FtpClient())
            {
                try
                {
                    ftpX.Host = this.host;
                    ftpX.Port = this.port;
                    ftpX.Credentials = new NetworkCredential(this.user, this.pwd);

                    // The leading slash makes the path start at the server root: base "pub" and
                    // name "new" give "/pub/new", and an empty base gives "//new", collapsed to
                    // "/new".
                    var directoryX = ("/" + this.path + "/" + directoryName).Replace("//", "/");

                    ftpX.Connect();
                    // DONE is returned whenever no exception is thrown, whatever ok holds.
                    bool ok = ftpX.CreateDirectory(directoryX);
                    ftpX.Disconnect();
                    error = null;
                    return Enum_result.DONE;
                }
                catch (Exception e)
                {
                    error = FixException(e);
                    return Enum_result.ERROR;
                }
            }
        }

        public Enum_result DeleteFileInDirectory(string directoryName, bool removeSubdir, out string error)
        {
            using (var ftpX = new FtpClient())
            {
                List<FtpListItem> itemList = new List<FtpListItem>();

                try
                {
                    ftpX.Host = this.host;
                    ftpX.Port = this.port;
                    ftpX.Credentials = new NetworkCredential(this.user, this.pwd);

                    var directoryX = ("/" + this.path + "/" + directoryName).Replace("//", "/");

                    ftpX.Connect();
                    itemList.AddRange(ftpX.GetListing(directoryX));
                    // Sorting by descending full-name length puts longer paths first, so when
                    // entries of different depth appear a nested one is handled before the folder
                    // containing it.
                    itemList = itemList.OrderByDescending(x => x.FullName.Length).ToList();

                    // Every file is deleted before any folder, so folders are removed only after
                    // their files are gone.
                    foreach (FtpListItem currentFtpX in itemList.Where(x => x.Type == FtpObjectType.File).ToList())
                    {
                        ftpX.DeleteFile(currentFtpX.FullName);
                    }

                    // With removeSubdir false the folder structure stays and only files are
                    // removed.
                    if (removeSubdir)
                    {
                        foreach (FtpListItem currentFtpX in itemList.Where(x => x.Type == FtpObjectType.Directory).ToList())
                        {
                            ftpX.DeleteDirectory(currentFtpX.FullName);
                        }
                    }

                    ftpX.Disconnect();

                    error = null;
                    return Enum_result.DONE;
                }
                catch (Exception e)
                {
                    error = FixException(e);
                    return Enum_result.ERROR;
                }
            }
        }

        /// <summary>
        /// Returns ERROR for an empty destination folder or any exception, NOT_FOUND when the
        /// remote file is absent, ALREADY_PRESENT when keepExistentIfSame is set and the local copy
        /// compares equal, and otherwise DONE only if the bytes copied equal the remote size.
        /// </summary>
        public Enum_result DownloadFileFromDirectory(string fileToDownload, string destinationFolder, string destinationFileName, bool keepExistentIfSame=false)
        {
            using (var ftpService = new FtpClient())
            {
                try
                {
                    ftpService.Host = this.host;
                    ftpService.Port = this.port;
                    ftpService.Credentials = new NetworkCredential(this.user, this.pwd);

                    if (!string.IsNullOrEmpty(destinationFolder))
                    {
                        // Creates the local folder and any missing parents, and does nothing when
                        // it already exists.
                        var doX = Directory.CreateDirectory(destinationFolder);
                    }
                    else
                    {
                        return Enum_result.ERROR;
                    }

                    // Without a destination name the remote file name is reused locally.
                    var locationLocal = Path.Combine(destinationFolder, string.IsNullOrEmpty(destinationFileName) ? fileToDownload : destinationFileName);
                    var locationRemote = (this.path + "/" + fileToDownload).Replace("//", "/");

                    if (!ftpService.FileExists(locationRemote))
                    {
                        return Enum_result.NOT_FOUND;
                    }

                    // Timestamp and size are read before copying; the time is later stamped on the
                    // local file and the size confirms the copy is complete.
                    var dateModifyX = ftpService.GetModifiedTime(locationRemote);
                    var bytes = ftpService.GetFileSize(locationRemote);

                    if (keepExistentIfSame)
                    {
                        if (File.Exists(locationLocal))
                        {
                            // Any comparison result other than Equal falls through and the local
                            // file is overwritten.
                            if (ftpService.CompareFile(locationLocal, locationRemote) == FtpCompareResult.Equal)
                            {
                                return Enum_result.ALREADY_PRESENT;
                            }
                        }
                    }

                    Enum_result result;

                    using (var ftpStreamX = ftpService.OpenRead(locationRemote))
                    {
                        // File.Create truncates an existing local file before the copy starts.
                        using (var destStreamX = File.Create(locationLocal, 8 * 1024))
                        {
                            var bufferX = new byte[8 * 1024];
                            long totalByteRead = 0;
                            // Reports 0 before the first block, or nothing when the stream length
                            // is zero.
                            OnDownloadPercentEvent(totalByteRead, ftpStreamX.Length);
                            int count;

                            while ((count = ftpStreamX.Read(bufferX, 0, bufferX.Length)) > 0)
                            {
                                destStreamX.Write(bufferX, 0, count);
                                totalByteRead = totalByteRead + count;
                                OnDownloadPercentEvent(totalByteRead, ftpStreamX.Length);
                            }

                            // Copying 1000 bytes from a 1000-byte remote file gives DONE; a stream
                            // that ends early gives ERROR and leaves the partial file on disk.
                            result = totalByteRead == bytes ? Enum_result.DONE : Enum_result.ERROR;
                        }

                        // Only a complete copy gets the remote modification time as both its write
                        // and creation time.
                        if (result == Enum_result.DONE)
                        {
                            File.SetLastWriteTime(locationLocal, dateModifyX);
                            File.SetCreationTime(locationLocal, dateModifyX);
                        }
                    }


                    ftpService.Disconnect();
                    return result;
                }
                catch (Exception)
                {
                    return Enum_result.ERROR;
                }
            }
        }

        /// <summary>
        /// Returns at once; the download runs on a pool thread and its result reaches callers only
        /// through DownloadResultEvent.
        /// </summary>
        public void DownloadFileFromDirectoryByTask(string fileToDownload, string destinationFolder, string destFileName, bool keepExistentIfSame=false)
        {
            var task = System.Threading.Tasks.Task.Factory.StartNew(() =>{
                Enum_result q = DownloadFileFromDirectory(fileToDownload, destinationFolder, destFileName, keepExistentIfSame);
                // Rebuilds the same local name DownloadFileFromDirectory used, so the event path
                // matches the file written.
                string n = string.IsNullOrEmpty(destFileName) ? fileToDownload : destFileName;
                DownloadResultEvent?.Invoke(this, new Tuple<Enum_result, string>(q, Path.Combine(destinationFolder, n)));
                });
        }

        /// <summary>
        /// Returns entry names, not full paths, of the base folder, or null with error set when
        /// listing fails; DirectoryListReadyEvent fires only on success.
        /// </summary>
        public string[] GetFileListFromDirectory(out string error)
        {
            List<string> dirListX = new List<string>();
            error = null;
            using (var ftpX = new FtpClient())
            {

                try
                {
                    ftpX.Host = this.host;
                    ftpX.Port = this.port;
                    ftpX.Credentials = new NetworkCredential(this.user, this.pwd);

                    // Base "pub" gives "/pub/", and an empty base gives "//", collapsed to "/".
                    var directoryX = ("/" + this.path + "/").Replace("//", "/");

                    ftpX.Connect();


                    dirListX.AddRange(ftpX.GetListing(directoryX).Select(q => q.Name));

                    ftpX.Disconnect();
                }
                catch (Exception e)
                {
                    error = FixException(e);
                    return null;
                }   
            }

            string[] res = dirListX.ToArray();

            DirectoryListReadyEvent?.Invoke(this, res);
            return res;
        }

        /// <summary>
        /// Same pattern as the other operations, with the client released in finally instead of a
        /// using block.
        /// </summary>
        public Enum_result RemoveDirectory(string directoryName, out string error)
        {
            var ftpX = new FtpClient();

            try
            {
                ftpX.Host = this.host;
                ftpX.Port = this.port;
                ftpX.Credentials = new NetworkCredential(this.user, this.pwd);

            
                var directoryX = ("/" + this.path + "/" + directoryName).Replace("//", "/");

                ftpX.Connect();
                ftpX.DeleteDirectory(directoryX);
                ftpX.Disconnect();
                error = null;
                return Enum_result.DONE;
            }
            catch (Exception e)
            {
                error = FixException(e);
                return Enum_result.ERROR;
            }
            finally
            {
                ftpX?.Dispose();
            }
        }

        /// <summary>
        /// fileToUpload is a local path; destinationFileName is placed under the base folder.
        /// </summary>
        public Enum_result UploadFile(string fileToUpload, string destinationFileName, out string error, bool overwriteIfExists =true)
        {
            using (var ftpX = new FtpClient())
            {
                try
                {
                    ftpX.Host = this.host;
                    ftpX.Port = this.port;
                    ftpX.Credentials = new NetworkCredential(this.user, this.pwd);

                    var fileOnFtpX = ("/" + this.path + "/" + destinationFileName).Replace("//", "/");

                    ftpX.Connect();
                    // overwriteIfExists false maps to Skip, so an existing remote file yields
                    // Skipped rather than being replaced.
                    var ok = ftpX.UploadFile(fileToUpload, fileOnFtpX, overwriteIfExists ? FtpRemoteExists.Overwrite : FtpRemoteExists.Skip);
                    ftpX.Disconnect();

                    switch (ok)
                    {
                        case FtpStatus.Failed:
                            error = "Error on uploading";
                            return Enum_result.ERROR;
                        case FtpStatus.Success:
                            error = null;
                            return Enum_result.DONE;
                        case FtpStatus.Skipped:
                            error = "Already present on remote side";
                            return Enum_result.ALREADY_PRESENT;
                        // Any other status throws here, and the catch below turns it into ERROR
                        // with that exception's message.
                        default: throw new ArgumentOutOfRangeException();

                    }

                }
                catch (Exception e)
                {
                    error = FixException(e);
                    return Enum_result.ERROR;
                }
            }
        }
    }
}

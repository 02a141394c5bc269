using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using talribex.T_tools;
using talribex.T_tools.network;

namespace Talribex.Update
{
    /// <summary>
    /// Looks on the update FTP server for a version newer than the current one, downloads it and
    /// starts it.
    /// <para>
    /// Layout on the server: the folder given to the constructor holds one folder per version (the
    /// "cartelle di versione" of ApplicationMemory), named after the version: "1.1.0", "1.2.0.3";
    /// a plain number such as a firmware version "4400" reads as 4400.0. A text after '-' marks a
    /// pre-release ("1.2.0-beta"). In each version folder the first file with the extension given
    /// to the constructor is the one downloaded, under its own name, e.g.
    /// oops_assistant/1.1.0/OopsAssistantSetup.exe, firmware/oops/talribex/4400/oops_4400.dfu.
    /// </para>
    /// </summary>
    public class Updater : IDisposable
    {
        private readonly string _host;
        private readonly int _port;
        private readonly string _username;
        private readonly string _password;
        private readonly string _ftpFolder;
        private readonly string _fileExtension;
        private readonly Version _currentVersion;
        private readonly bool _allowPrerelease;
        private readonly bool _forceLatest;

        // Set by CheckUpdatePresence: the version folder and the file found in it.
        private string _updateFolder;
        private string _updateFile;

        public event GenericDataHandler<Enum_processMessage> ProcessMessageEvent;

        /// <summary>Download progress, 0 to 100.</summary>
        public event GenericDataHandler<int> PercentDownloadEvent;

        /// <summary>Full path of the file the last <see cref="DownloadUpdate"/> wrote.</summary>
        public string LastDownloadedFile { get; private set; }

        /// <param name="ftpFolder">Folder on the server that holds the version folders</param>
        /// <param name="fileExtension">Extension of the file to download, without the dot ("exe", "dfu")</param>
        /// <param name="currentVersion">Version in use; only newer ones are offered</param>
        /// <param name="allowPrerelease">Pre-releases are offered too</param>
        /// <param name="forceLatest">The newest version is offered even when it is not newer than the current one</param>
        public Updater(string host, int port, string username, string password, string ftpFolder,
            string fileExtension, Version currentVersion, bool allowPrerelease, bool forceLatest)
        {
            _host = host;
            _port = port;
            _username = username;
            _password = password;
            _ftpFolder = ftpFolder;
            _fileExtension = "." + fileExtension;
            _currentVersion = currentVersion;
            _allowPrerelease = allowPrerelease;
            _forceLatest = forceLatest;
        }

        /// <summary>
        /// Finds the newest version on the server that may be offered.
        /// </summary>
        /// <returns>NothingToDo when the server could not be read (NETWORK_ERROR was sent)</returns>
        public Enum_updateType CheckUpdatePresence(out Version newVersion)
        {
            newVersion = null;
            _updateFolder = _updateFile = null;
            SendMessage(Enum_processMessage.CHECKING);

            var folders = NewClient(_ftpFolder).GetFileListFromDirectory();
            if (folders == null)
            {
                SendMessage(Enum_processMessage.NETWORK_ERROR);
                return Enum_updateType.NothingToDo;
            }

            var candidates = folders
                .Select(name => new { name, version = ParseVersion(name, out var prerelease), prerelease })
                .Where(c => c.version != null && (_allowPrerelease || !c.prerelease))
                .Where(c => _forceLatest || c.version > _currentVersion)
                .OrderByDescending(c => c.version).ThenBy(c => c.prerelease);

            foreach (var candidate in candidates)
            {
                var files = NewClient(FolderOf(candidate.name)).GetFileListFromDirectory();
                if (files == null)
                {
                    SendMessage(Enum_processMessage.NETWORK_ERROR);
                    return Enum_updateType.NothingToDo;
                }

                var file = files.FirstOrDefault(f => f.EndsWith(_fileExtension, StringComparison.OrdinalIgnoreCase));
                // A version folder without such a file is not a version of this product.
                if (file == null) continue;

                _updateFolder = candidate.name;
                _updateFile = file;
                newVersion = candidate.version;
                SendMessage(Enum_processMessage.UPDATE_AVAILABLE);
                return candidate.prerelease ? Enum_updateType.PreNewVersion : Enum_updateType.MajorNewVersion;
            }

            SendMessage(Enum_processMessage.NO_UPDATE_AVAILABLE);
            return Enum_updateType.NoUpdate;
        }

        /// <summary>
        /// Downloads the file found by <see cref="CheckUpdatePresence"/> into <paramref name="folder"/>.
        /// Ends with FINISHED_DOWNLOADING, or FILE_ERROR when there is nothing to download or the
        /// download failed.
        /// </summary>
        public void DownloadUpdate(string folder)
        {
            if (_updateFile == null)
            {
                SendMessage(Enum_processMessage.FILE_ERROR);
                return;
            }

            SendMessage(Enum_processMessage.START_DOWNLOAD);
            var client = NewClient(FolderOf(_updateFolder));
            client.DownloadPercentEvent += (sender, e) => PercentDownloadEvent?.Invoke(this, e);
            SendMessage(Enum_processMessage.DOWNOLOADING);

            if (client.DownloadFileFromDirectory(_updateFile, folder, _updateFile) != FTPDownloadClient.Enum_result.DOWNLOADED)
            {
                SendMessage(Enum_processMessage.FILE_ERROR);
                return;
            }

            // Set before the message, whose handlers read it.
            LastDownloadedFile = Path.Combine(folder, _updateFile);
            SendMessage(Enum_processMessage.FINISHED_DOWNLOADING);
        }

        /// <summary>
        /// Starts the downloaded file (the program's installer).
        /// </summary>
        public void LaunchSetup()
        {
            if (LastDownloadedFile != null) Process.Start(LastDownloadedFile);
        }

        /// <summary>
        /// Detaches the handlers, so nothing is reported any more.
        /// </summary>
        public void Dispose()
        {
            ProcessMessageEvent = null;
            PercentDownloadEvent = null;
        }

        /// <summary>
        /// "1.2.0" gives 1.2.0, "4400" gives 4400.0, "1.2.0-beta" gives 1.2.0 and a pre-release;
        /// anything else gives null.
        /// </summary>
        private static Version ParseVersion(string folderName, out bool prerelease)
        {
            var dash = folderName.IndexOf('-');
            prerelease = dash >= 0;
            var number = prerelease ? folderName.Substring(0, dash) : folderName;
            if (!number.Contains(".")) number += ".0";
            return Version.TryParse(number, out var version) ? version : null;
        }

        private string FolderOf(string versionFolder)
        {
            return $"{_ftpFolder}/{versionFolder}";
        }

        private FTPDownloadClient NewClient(string folder)
        {
            return new FTPDownloadClient(_host, _port, _username, _password, folder);
        }

        private void SendMessage(Enum_processMessage message)
        {
            ProcessMessageEvent?.Invoke(this, new GenericDataArgs<Enum_processMessage>(message));
        }
    }
}

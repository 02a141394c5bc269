using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using FluentFTP;
using System.Threading.Tasks;

namespace talribex.T_tools.network
{
    // ReSharper disable once InconsistentNaming
    /// <summary>
    /// Classe per lo scarico dei dati da un server ftp
    /// </summary>
    /// 
    /// <example>
    /// <code>
    /// // 1) Utilizzo di DownloadResult senza l'utilizzo del Task
    /// var ftpDownload = new FTPDownloadClient(Constants.FTP_SERVER, Constants.FTP_PORT, Constants.FTP_USERNAME,
    /// Constants.FTP_PASSWORD, Constants.FTP_PATH);
    /// var res = ftpDownload.DownloadFileFromDirectory("test", @"e:\temp", "test.txt");
    /// LOG.DEBUG(res);
    /// 
    /// 
    /// // 2) Utilizzo di DownloadResult CON l'utilizzo del Task
    /// ftpDownload.DownloadResultEvent += (sender, args) => { LOG.DEBUG($"Risultato:{args.Data.Item1} -> {args.Data.Item2}"); };
    /// ftpDownload.DownloadFileFromDirectoryByTask("test", @"e:\temp", "test.txt");
    /// 
    /// 
    ///  // 3) Utilizzo del ProgressBar durante il download
    /// var totalFileToDownload = new[] { "test", "2015.mdb", "condo2016.mdb" };
    /// fileDownload.ProgressBar.Minimum = 0;
    /// fileDownload.ProgressBar.Maximum = totalFileToDownload.Length * 100;
    /// int totalLetti = 0;
    /// Task.Factory.StartNew(() =>
    /// {
    /// LOG.DEBUG("inizio Task");
    /// foreach (var file in totalFileToDownload)
    /// {
    /// ftpDownload.DownloadPercentEvent += (sender, args) =>
    /// {
    /// backgroundWorker.ReportProgress(args.Data + totalLetti);
    /// if (args.Data == 100) { fileDownload.ProgressBar.PerformStep(); totalLetti += 100; }
    /// };
    /// var res = ftpDownload.DownloadFileFromDirectory(file, folder, String.Format("{0}.mdb", file));
    /// }
    /// LOG.DEBUG("fine Task");
    /// });
    ///</code>
    /// </example>
    /// 
    public class FTPDownloadClient
    {
        /// <summary>
        /// Size of each read from the data stream. A percent event is raised after each chunk.
        /// </summary>
        private const int BUFFER_SIZE = 8192;
        private readonly string _ftpFolder;
        private readonly string _host;

        private readonly string _Password;
        private readonly int _port;

        private readonly string _Username;

        /// <summary>
        /// Outcome of DownloadFileFromDirectory, also sent through DownloadResultEvent.
        /// </summary>
        public enum Enum_result
        {
            DOWNLOADED,
            ALREADY_PRESENT,
            NOT_FOUND,
            ERROR
        }

        /// <summary>
        ///     Event for download percent step
        /// </summary>
        public event GenericDataHandler<int> DownloadPercentEvent;

        /// <summary>
        ///     Events for download result
        /// </summary>
        public event GenericDataHandler<Tuple<Enum_result, string>> DownloadResultEvent;

        /// <summary>
        /// Raised only after a successful listing, never when GetFileListFromDirectory returns
        /// null.
        /// </summary>
        public event GenericDataHandler<string[]> DirectoryListReadyEvent;



		/// <summary>
		/// Constructor
		/// </summary>
		/// 
		/// <param name="server">Server name</param>
		/// <param name="port">porta sulla quale inviare la richiesta</param>
		/// <param name="username">Username sul server for login</param>
		/// <param name="pwd">Password sul server for login</param>
		/// <param name="ftpfolder">cartella dove scaricare</param>
		/// 
		public FTPDownloadClient(string server, int port, string username, string pwd, string ftpfolder)
        {
            // No connection is made here. Each download or listing call opens and disposes its own
            // FtpClient.
            _host = server;
            _port = port;
            _Username = username;
            _Password = pwd;
            _ftpFolder = ftpfolder;
        }

        private void SendDownloadStep(long count, long totalCounts)
        {
            // 4096 of 8192 bytes gives 50. Handlers run synchronously on the thread doing the
            // download.
            if (totalCounts <= 0) return;
            DownloadPercentEvent?.Invoke(this, new GenericDataArgs<int>(Convert.ToInt32(count * 100.0 / totalCounts)));
        }

        /// <summary>
        ///     Variante di  <see cref="DownloadFileFromDirectory" />richiamata in un task con invio del risultato attraverso
        ///     <see cref="DownloadResultEvent" />
        ///     <br />
        ///     Se non è chiara la differenza vedere l'esempio riportato sotto
        /// </summary>
        /// <param name="fileToDownload">File da scaricare</param>
        /// <param name="destinationFolder">Posizione di destinazione dello scarico</param>
        /// <param name="destFileName">Nome che deve avere il file scaricato</param>
        /// <param name="keepExistentIfSame">Controlla se il file da scaricare è lo stesso di quello esistente in locale</param>
        public void DownloadFileFromDirectoryByTask(string fileToDownload, string destinationFolder,
            string destFileName, bool keepExistentIfSame = false)
        {
            // Returns immediately. The outcome arrives only through DownloadResultEvent, raised on
            // a thread-pool thread.
            Task.Factory.StartNew(() =>
            {
                var result = DownloadFileFromDirectory(fileToDownload, destinationFolder, destFileName,
                    keepExistentIfSame);
                // The reported path repeats the local-name rule of DownloadFileFromDirectory,
                // falling back to fileToDownload when no name is given.
                DownloadResultEvent?.Invoke(this,
                    new GenericDataArgs<Tuple<Enum_result, string>>(
                        new Tuple<Enum_result, string>(result,
                            System.IO.Path.Combine(destinationFolder,
                                string.IsNullOrEmpty(destFileName) ? fileToDownload : destFileName))));
            });
        }

        /// <summary>
        ///     Download di un singolo file
        ///     <br />
        /// </summary>
        /// <param name="fileToDownload">File da scaricare</param>
        /// <param name="destinationFolder">Posizione di destinazione dello scarico</param>
        /// <param name="destinationFileName">Nome che deve avere il file scaricato</param>
        /// <param name="keepExistentIfSame">Controlla se il file da scaricare è lo stesso di quello esistente in locale</param>
        /// <returns>
        ///     DOWNLOAD ->  se il download è stato completato correttamente<br />
        ///     ALREADY_PRESENT -> se il file è già esistente e <paramref name="keepExistentIfSame" /> è impostato a
        ///     <c>TRUE</c>
        ///     <br />
        ///     NOT_FOUND -> il file richiesto non esiste nella cartella <br />
        ///     ERROR -> Il file è in errore
        /// </returns>
        public Enum_result DownloadFileFromDirectory(string fileToDownload, string destinationFolder,
            string destinationFileName, bool keepExistentIfSame = false)
        {
            // Starts as DOWNLOADED and changes only on a size mismatch. Every other outcome
            // returns early.
            var result = Enum_result.DOWNLOADED;

            using (var ftpClient = new FtpClient())
            {
                try
                {
                    ftpClient.Host = _host;
                    ftpClient.Port = _port;
                    ftpClient.Credentials = new NetworkCredential(_Username, _Password);
                    // Data transfers use this client's own connection instead of a cloned one.
                    ftpClient.Config.DataConnectionEncryption = true; // permette il tls.
                    ftpClient.Connect();

                    // With no folder, Path.Combine returns the bare name, relative to the current
                    // directory.
                    if (!string.IsNullOrEmpty(destinationFolder))
                    {
                        System.IO.Directory.CreateDirectory(destinationFolder);
                    }

                    var fileName = System.IO.Path.Combine(destinationFolder,
                        string.IsNullOrEmpty(destinationFileName) ? fileToDownload : destinationFileName);

                    // The remote path joins the folder and name with "/": "pub" and "a.txt" give
                    // "pub/a.txt".
                    var remoteFile = string.Format("{0}/{1}", _ftpFolder, fileToDownload);

                    // Verifica che il file esista
                    if (!ftpClient.FileExists(remoteFile))
                    {
                        return Enum_result.NOT_FOUND;
                    }

                    // The server time is read before downloading. The local file is stamped with
                    // it later, so a repeated call can compare the two exactly.
                    var modDate = ftpClient.GetModifiedTime(remoteFile);
                    // Recupero dimensione del file da scaricare
                    var totalSize = ftpClient.GetFileSize(remoteFile);

                    // se il keep è attivo  e dovesse già essere presente
                    if (keepExistentIfSame && System.IO.File.Exists(fileName) &&
                        System.IO.File.GetLastWriteTime(fileName) == modDate)
                    {
                        // Skipped only when the local last-write time equals the server time
                        // exactly. This relies on the stamps set after an earlier successful
                        // download.
                        return Enum_result.ALREADY_PRESENT;
                    }

                    // File.Create overwrites any existing local file.
                    using (var inStream = ftpClient.OpenRead(remoteFile, FtpDataType.Binary))
                    using (var writeStream = System.IO.File.Create(fileName, BUFFER_SIZE))
                    {
                        var bytesRead = new byte[BUFFER_SIZE];
                        long count = 0;
                        // The first event reports 0% before any data arrives.
                        SendDownloadStep(count, inStream.Length);

                        int read;
                        while ((read = inStream.Read(bytesRead, 0, bytesRead.Length)) > 0)
                        {
                            writeStream.Write(bytesRead, 0, read);
                            count += read;
                            SendDownloadStep(count, inStream.Length);
                        }
                        // The byte count is checked against the size GetFileSize reported before
                        // the transfer.
                        if (count != totalSize) result = Enum_result.ERROR;
                    }

                    // The timestamps are set only after both streams are closed, so the final
                    // writes do not change them again.
                    if (result != Enum_result.DOWNLOADED) return result;

                    System.IO.File.SetLastWriteTime(fileName, modDate);
                    System.IO.File.SetCreationTime(fileName, modDate);
                    return result;
                }
                catch (Exception)
                {
                    // Any failure collapses to ERROR, including a local I/O error or a bad login.
                    return Enum_result.ERROR;
                }
            }
        }


        /// <summary>
        ///     Ritorna un array di stringhe con la lista dei file presenti nel remote folder
        /// </summary>
        /// <returns></returns>
        public string[] GetFileListFromDirectory()
        {
            var result = new List<string>();

            using (var ftpClient = new FtpClient())
            {
                try
                {
                    ftpClient.Host = _host;
                    ftpClient.Port = _port;
                    ftpClient.Credentials = new NetworkCredential(_Username, _Password);
                    ftpClient.Config.DataConnectionEncryption = true; // permette il tls.

                    // Leading and trailing slash: "pub" becomes "/pub/". The download path has no
                    // leading slash.
                    var remoteFolder = $"/{_ftpFolder}/";
                    ftpClient.Connect();
                    // Only names are kept. Directories appear alongside files.
                    result.AddRange(ftpClient.GetListing(remoteFolder, FtpListOption.Modify | FtpListOption.Size)
                        .Select(ftpListItem => ftpListItem.Name));
                    ftpClient.Disconnect();
                }
                catch (Exception)
                {
                    // Null signals failure. An empty folder instead gives an empty array and still
                    // raises the event.
                    return null;
                }
                var enumerable = result.ToArray();
                // Raised synchronously before the array is returned.
                DirectoryListReadyEvent?.Invoke(this, new GenericDataArgs<string[]>(enumerable));
                return enumerable;
            }
        }
    }
}

using System;
using System.IO;
using System.Text;
using System.Net;
using System.Security.Cryptography;
using Ionic.Zip;

namespace SolvoTra.IODDCatalog.Classes
{
    internal class IODDDownload
    {
        private string _directoryPath = string.Empty;
        public string DirectoryPath
        {
            get { return _directoryPath; }
        }
        private string _fileName = string.Empty;
        public string FileName
        {
            get { return _fileName; }
        }
        /// <summary>
        /// Revisions are tried in this order, so a 1.1 archive wins over a 1.0 one when both exist.
        /// </summary>
        private string[] _ioLinkRev = { "1.1", "1.0" };
        /// <summary>
        /// Name of the api key header
        /// </summary>
        private byte[] _apiKeyHeader = { 0x58, 0x2D, 0x41, 0x50, 0x49, 0x2D, 0x4B, 0x45, 0x59 };
        /// <summary>
        /// Api key value
        /// </summary>
        private byte[] _apiKey = Encoding.ASCII.GetBytes("API_KEY_PLACEHOLDER");

        public IODDDownload()
        {
            // default directory
            _directoryPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal)) + @"\SolvoTra GmbH\IO-Link\Devices\Downloads";
            // Every instance clears leftover subdirectories from earlier downloads right away.
            EmptyDownloadDirectory();
        }

        private string GetDecryptedX_API_KEY()
        {
            // Load the encrypted text and decode
            if (!File.Exists("Encrypted.txt")) throw new FileNotFoundException("Api-Key does not found.");

            DESCryptoServiceProvider cryptic = new DESCryptoServiceProvider();
            cryptic.Key = ASCIIEncoding.ASCII.GetBytes("KEY_HERE");
            cryptic.IV = ASCIIEncoding.ASCII.GetBytes("KEY_HERE");
            ICryptoTransform decryptor = cryptic.CreateDecryptor();
            CryptoStream cryptoStream1 = new CryptoStream(new FileStream("Encrypted.txt", FileMode.Open, FileAccess.Read), decryptor, CryptoStreamMode.Read);
            StreamReader sr = new StreamReader(cryptoStream1);
            string apiKey = sr.ReadToEnd();
            return apiKey;
        }

        /// <summary>
        /// Delete the subdirectories of the download directory, or create it if missing
        /// </summary>
        public void EmptyDownloadDirectory()
        {
            try
            {
                DirectoryInfo dirInfo = new DirectoryInfo(_directoryPath);

                if (Directory.Exists(_directoryPath))
                {
                    // Only subdirectories are removed; loose files stay. Errors are swallowed, so
                    // a locked folder leaves old content behind silently.
                    foreach (DirectoryInfo file in dirInfo.GetDirectories())
                    {
                        file.Delete(true);
                    }
                }
                else
                {
                    Directory.CreateDirectory(_directoryPath);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Download file via Web Client from the IODD finder server and save it to given directory
        /// </summary>
        public void DownloadFile(string vendorId, string deviceId)
        {
            // Make sure the IODD directory is empty
            EmptyDownloadDirectory();

            // Use WebClient to download the Iodd Zip file
            using (WebClient wc = new WebClient())
            {
                // The header is added once and sent with both requests of every revision attempt.
                wc.Headers.Add(Encoding.ASCII.GetString(_apiKeyHeader), Encoding.ASCII.GetString(_apiKey));

                // Response flag
                int httpStatCode = -1;

                // Get the file first for available revision in the tool

                for (int i = 0; i < _ioLinkRev.Length; i++)
                {
                    try
                    {
                        // Write to responseData to get the file name
                        wc.DownloadData(IODDDownloader.ArchiveAddress + "?vendorId=" + vendorId + "&deviceId=" + deviceId + "&ioLinkRev=" + _ioLinkRev[i]);

                        // Takes everything after "filename=" (9 characters) and strips quotes. A
                        // missing Content-Disposition header throws a NullReferenceException,
                        // which this catch does not handle.
                        _fileName = wc.ResponseHeaders["Content-Disposition"].Substring(wc.ResponseHeaders["Content-Disposition"].IndexOf("filename=") + 9).Replace("\"", "");
                        // remove extension of the file name
                        _fileName = Path.GetFileNameWithoutExtension(_fileName);

                        // Write the file using download file method
                        wc.DownloadFile(IODDDownloader.ArchiveAddress + "?vendorId=" + vendorId + "&deviceId=" + deviceId + "&ioLinkRev=" + _ioLinkRev[i], _directoryPath + @"\" + _fileName);

                        // Reset so an HTTP error from the earlier revision is not reported after a
                        // later revision succeeded.
                        httpStatCode = -1;
                        break;
                    }
                    catch (WebException ex)
                    {
                        // Errors without an HTTP response are rethrown at once; HTTP errors move
                        // on to the next revision, and only the last status code is kept.
                        if (ex.Response != null && ex.Response is HttpWebResponse) httpStatCode = (int)(ex.Response as HttpWebResponse).StatusCode;
                        else throw;
                    }
                }

                // Reached only when every revision failed with an HTTP status; it is turned into a
                // WebException with a message per code.
                if (httpStatCode != -1)
                {
                    if (httpStatCode == (int)HttpStatusCode.BadRequest) throw new WebException("The server does not found. \nHTTP Status Code: " + httpStatCode);
                    if (httpStatCode == (int)HttpStatusCode.Forbidden) throw new WebException("The used Api-Key does not permitted. \nHTTP Status Code: " + httpStatCode);
                    if (httpStatCode == (int)HttpStatusCode.NotFound) throw new WebException("The file does not found. \nHTTP Status Code: " + httpStatCode);
                    if (httpStatCode == (int)HttpStatusCode.Conflict) throw new WebException("No such IO-Link Revision in the Application. \nHTTP Status Code: " + httpStatCode);
                    else throw new WebException("Download Error. \nHTTP Status Code: " + httpStatCode);
                }
            }
        }

        /// <summary>
        /// Extract the Downloaded and Zipped *.iodd File
        /// </summary>
        public void ExtractTheDownloadedFile()
        {
            // quick check if the file is there
            if (!File.Exists(_directoryPath + @"\" + _fileName)) throw new FileNotFoundException("The downloaded file does not found.");

            string extractDirectory = _directoryPath + @"\temp";
            // The trailing separator makes the prefix test exact, so a sibling like "temp2" does
            // not pass as inside "temp".
            string extractRoot = Path.GetFullPath(extractDirectory).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;

            using (ZipFile zip = ZipFile.Read(_directoryPath + @"\" + _fileName))
            {
                foreach (ZipEntry e in zip)
                {
                    // every entry has to end up inside the dynamic directory
                    string entryPath = Path.GetFullPath(Path.Combine(extractDirectory, e.FileName));
                    // Each entry is checked before it is written; on the first entry that resolves
                    // outside, extraction stops and entries already written stay in "temp".
                    if (!entryPath.StartsWith(extractRoot, StringComparison.OrdinalIgnoreCase))
                        throw new IOException("The archive entry \"" + e.FileName + "\" lies outside the extraction directory.");

                    // silent extract to a dynamic directory
                    e.Extract(extractDirectory, ExtractExistingFileAction.OverwriteSilently);
                }
            }

            // Delete downloaded iodd.zip
            File.Delete(_directoryPath + @"\" + _fileName);

            // Rename the extracted dynamic directory to the downloaded file name
            Directory.Move(_directoryPath + @"\temp", _directoryPath + @"\" + _fileName);
        }
    }
}

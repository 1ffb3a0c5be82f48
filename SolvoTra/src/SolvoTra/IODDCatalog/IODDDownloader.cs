using System;
using System.Configuration;
using System.IO;
using SolvoTra.IODDCatalog.Classes;

namespace SolvoTra.IODDCatalog
{
    /// <summary>
    /// Downloads the IODD archive of a device from the IODD finder and imports its IODD into the
    /// catalog.
    /// </summary>
    public static class IODDDownloader
    {
        /// <summary>
        /// The finder's archive address: the application setting "IoddFinderAddress", or else the
        /// public finder.
        /// </summary>
        public static string ArchiveAddress = ConfigurationManager.AppSettings["IoddFinderAddress"] ?? "https://ioddfinder.io-link.com/api/ioddarchive";

        /// <summary>
        /// The device the download form offers first (the one on the port that opened it).
        /// </summary>
        public static UInt16 PreselectedVendorId { get; set; }

        public static UInt32 PreselectedDeviceId { get; set; }

        /// <summary>
        /// True when an IODD of the archive was imported. A device the finder does not hold throws
        /// a WebException with the HTTP status.
        /// </summary>
        public static bool Download(Catalog catalog, string vendorId, string deviceId)
        {
            IODDDownload download = new IODDDownload();
            download.DownloadFile(vendorId, deviceId);
            download.ExtractTheDownloadedFile();

            foreach (string file in Directory.GetFiles(Path.Combine(download.DirectoryPath, download.FileName), "*.xml", SearchOption.AllDirectories))
            {
                if (file.EndsWith("-IODD1.1.xml") || file.EndsWith("-IODD1.0.1.xml"))
                {
                    catalog.ImportToCatalog(file);
                    return catalog.IsImported;
                }
            }
            return false;
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;
using SolvoTra.Common.Zip;
using IO_Link_Control_Tool.Firmware_Upgrade;

namespace SolvoTra.Common.FirmwareDownload
{
    /// <summary> 
    /// <div>Firmware package read from a zipped firmware file or an XML document: CRC, document info, meta info and blob.</div>
    /// </summary>
    public sealed class IOLFirmware
    {
        #region Member variables and properties ...

        private IOLDocumentInfo _documentInfo;
        private IOLMetaInfo _metaInfo;
        private BlobT _blob;
        private uint _crc;
        private List<HEXData> _data;

        #region MetaInfo, Blob, CRC, DocumentInfo, Data

        public uint CRC
        {
            get { return _crc; }
            set { _crc = value; }
        }
        public IOLMetaInfo MetaInfo
        {
            get { return _metaInfo; }
            set { _metaInfo = value; }
        }
        public BlobT Blob
        {
            get { return _blob; }
            set { _blob = value; }
        }
        public IOLDocumentInfo DocumentInfo
        { 
            get { return _documentInfo; }
            set { _documentInfo = value; }
        }
        public List<HEXData> Data
        {
            get { return _data; }
        }
        public List<Byte> DataBytes
        {
            get { return _dataBytes; }
        }
        private List<Byte> _dataBytes = new List<Byte>(); 
        #endregion

        #endregion

        /// <summary>
        /// <div>Initializes a new instance of the <see cref="IOLFirmware"/> class from a firmware file.
        /// The file is extracted into the temporary path, the contained XML file is read and the 
        /// <see cref="DocumentInfo">Document info</see>, <see cref="MetaInfo">Meta info</see> and <see cref="Blob">Blob</see> are set.
        /// Afterwards the temporary path is deleted.
        /// Meanwhile, there is also <see cref="IOLFirmware(XmlDocument, string)"/> available.</div>
        /// </summary> 
        /// <param name="firmwareFilepath">The path to the firmware file.</param>
        /// <param name="temporaryExtractPath">The destination path for the extracted files.</param>
        /// <exception cref="Exception">Thrown when extracting the firmware file fails.</exception>
        public IOLFirmware(string firmwareFilepath, string temporaryExtractPath)
        {
            string _path = temporaryExtractPath;
            XmlDocument xmlDoc = new XmlDocument();
            XmlReaderSettings xmlRs = new XmlReaderSettings();
            xmlRs.IgnoreComments = true;

            _data = new List<HEXData>();

            dynamic zipFile = null;
            try
            {
                // Removes any earlier extraction so stale files cannot mix with this package.
                if (Directory.Exists(_path))
                {
                    Directory.Delete(_path, true);
                }

                // The zip library is loaded by reflection and used through dynamic, so
                // InitializeZipLib must have succeeded before this call.
                zipFile = ((MethodInfo)_ionicZipLib.ZipFile.GetMethod("Read", new Type[] { typeof(string) })).Invoke(null, new Object[] { firmwareFilepath });
                dynamic overwriteSilently = Enum.Parse(_ionicZipLib.ExtractExistingFileActionEnum, "OverwriteSilently");

                // Normalizes to a full path ending in one separator, so the prefix test below
                // cannot match a sibling folder whose name merely starts the same.
                string extractRoot = Path.GetFullPath(String.IsNullOrEmpty(_path) ? "." : _path)
                    .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;

                foreach (var ZipEntry in zipFile)
                {
                    string entryName = (string)ZipEntry.FileName;
                    string entryPath = Path.GetFullPath(Path.Combine(extractRoot, entryName));
                    // Rejects entries whose resolved path lands outside the extract folder, such
                    // as names containing "..".
                    if (!entryPath.StartsWith(extractRoot, StringComparison.OrdinalIgnoreCase))
                    {
                        throw new IOException("Zip entry '" + entryName + "' lies outside the extract folder.");
                    }
                    ZipEntry.Extract(_path, overwriteSilently);
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Extracting the IOLFW file failed.", ex);
            }
            finally
            {
                // Closes the archive, so the firmware file is not left open.
                if (zipFile != null)
                {
                    zipFile.Dispose();
                }
            }

            // The XML description must be named after the package file without its extension; a
            // missing file throws here, outside the wrapper above.
            using (XmlReader xmlR = XmlReader.Create(Path.Combine(_path, Path.GetFileNameWithoutExtension(firmwareFilepath) + ".xml"), xmlRs))
            {
                xmlDoc.Load(xmlR);

                string ns = xmlDoc.DocumentElement.Prefix + ":";
                if (ns.Equals(":"))
                {
                    ns = String.Empty;
                }

                // The crc attribute is read as decimal text; if it is missing or not numeric, this
                // throws.
                _crc = Convert.ToUInt32(xmlDoc.DocumentElement.Attributes[ns + "crc"].Value);

                foreach (XmlNode child in xmlDoc.DocumentElement)
                {
                    if (child.Name == ns + "DocumentInfo")
                    {
                        _documentInfo = new IOLDocumentInfo(child);
                    }
                    else if (child.Name == ns + "MetaInfo")
                    {
                        _metaInfo = new IOLMetaInfo(child);
                    }
                    else if (child.Name == ns + "Blob")
                    {
                        _blob = new BlobT(child);
                    }
                }
                xmlR.Close();
            }

            // Throws NullReferenceException if the XML has no Blob element.
            _blob.ParseData(_path);

            // Cleanup failures are ignored so that a parsed package is still returned.
            try
            {
                Directory.Delete(_path, true);
            }
            catch (Exception)
            { 
            }
        }

        /// <summary> 
        /// <div>Constructor of the <see cref="IOLFirmware"/> class.
        /// Thereby the <span>Document Info</span>, <span>Meta Info</span> und <span>Blob</span> properties are determined by the different elements of the XML document.
        /// -DocumentInfo element-
        /// -MetaInfo element-
        /// -Blob element-</div>
        /// </summary>
        /// <param name="xmlDocument">XmlDocument containing the firmware XML</param>
        /// <param name="extractPath">path the blob data is read from</param>
        public IOLFirmware(XmlDocument xmlDocument, string extractPath)
        {
            string ns = xmlDocument.DocumentElement.Prefix + ":";

            if (ns.Equals(":"))
            {
                ns = String.Empty;
            }

            _crc = Convert.ToUInt32(xmlDocument.DocumentElement.Attributes[ns + "crc"].Value);

            foreach (XmlNode child in xmlDocument.DocumentElement)
            {
                if (child.Name == ns + "DocumentInfo")
                {
                    _documentInfo = new IOLDocumentInfo(child);
                }
                else if (child.Name == ns + "MetaInfo")
                {
                    _metaInfo = new IOLMetaInfo(child);
                }
                else if (child.Name == ns + "Blob")
                {
                    _blob = new BlobT(child);
                }
            }
            _blob.ParseData(extractPath);
        }

        /// <summary>
        /// Initializes the Ionic.Zip library for extracting the firmware text xml file from a .iolfw
        /// <para>Returns true on success, false otherwise</para>
        /// </summary>
        public static bool InitializeZipLib()
        {
            return _ionicZipLib.Initialize();
        }
        private static IonicZipLib _ionicZipLib = new IonicZipLib();
        /// <summary>
        /// Extraction folder under the user's Documents folder, joined with a Windows path
        /// separator.
        /// </summary>
        public static string ExtractFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\SolvoTra GmbH\\extract";
        }
}

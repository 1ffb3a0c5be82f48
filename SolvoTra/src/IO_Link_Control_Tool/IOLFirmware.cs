/*
 * Loads a firmware package. The zip archive is extracted into a shared extract folder, and the XML
 * file named after the archive is parsed for its crc attribute and its DocumentInfo, MetaInfo and
 * Blob elements. The blob then parses its data from the folder as binary or Intel HEX. The folder
 * is deleted before extraction and again at the end, so it holds files only during construction.
 * Errors while extracting or deleting are caught and ignored, while a missing XML file or crc
 * attribute throws from the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

using System.IO;
using Ionic.Zip;
using IO_Link_Control_Tool.Firmware_Upgrade;
using BlobT = SolvoTra.Common.FirmwareDownload.BlobT;

namespace IO_Link_Control_Tool
{
    class IOLFirmware
    {
        private IOLDocumentInfo _documentInfo;
        private IOLMetaInfo _metaInfo;
        private BlobT _blob;
        private UInt32 _crc;

        private List<HEXData> data;

        public UInt32 CRC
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
            get { return data; }
        }

        public List<Byte> DataBytes
        {
            get { return dataBytes; }
        }
        private List<Byte> dataBytes = new List<byte>();

        public IOLFirmware(String firmwareFilepath)
        {
            string outputPath = SolvoTra.Common.FirmwareDownload.IOLFirmware.ExtractFolder;

            XmlDocument firmWareDom = new XmlDocument();
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.IgnoreComments = true;

            data = new List<HEXData>();
           
            try
            {
                if (Directory.Exists(outputPath))
                {
                    Directory.Delete(outputPath, true);
                }
                using (ZipFile cpz = ZipFile.Read(firmwareFilepath))
                {
                    foreach (ZipEntry e in cpz)
                    {
                        // Entries whose path would resolve outside outputPath, such as "../x.bin",
                        // are skipped instead of extracted.
                        if (!IsInsideFolder(outputPath, e.FileName))
                            continue;
                        e.Extract(outputPath, ExtractExistingFileAction.OverwriteSilently);
                    }
                }
            }
            catch (Exception) { }

            // The XML file must share the archive's base name, so "pump.zip" gives "pump.xml"
            // inside outputPath. It has to exist here, because an extraction failure above was not
            // reported.
            string firmWareDomPath = Path.Combine(outputPath, Path.GetFileNameWithoutExtension(firmwareFilepath) + ".xml");
            
            //Load the firmware xml to an Xml Document
            using (XmlReader xmlReader = XmlReader.Create(firmWareDomPath, settings))
            {
                firmWareDom.Load(xmlReader);
                String prefix = firmWareDom.DocumentElement.Prefix + ":";
                if (prefix.Equals(":")) prefix = String.Empty;

                //Get the CRC attribute of the xml
                _crc = Convert.ToUInt32(firmWareDom.DocumentElement.Attributes[prefix + "crc"].Value);
                // Get the Document Info from the firmware xml
                foreach (XmlNode firmWareNode in firmWareDom.DocumentElement)
                {
                    // Only direct children of the root are inspected. A repeated element replaces
                    // the earlier object, and a missing one leaves its field null.
                    if (firmWareNode.Name == prefix + "DocumentInfo")                   
                        _documentInfo = new IOLDocumentInfo(firmWareNode);
                    else if (firmWareNode.Name == prefix + "MetaInfo")
                        _metaInfo = new IOLMetaInfo(firmWareNode);
                    else if (firmWareNode.Name == prefix + "Blob")
                        _blob = new BlobT(firmWareNode);
                }
                
                xmlReader.Close();
            }

            // Any file name containing ".bin", not only one ending in it, selects binary parsing;
            // every other name is treated as Intel HEX. Without a Blob element, _blob is null and
            // this line throws.
            if (_blob.FileName.Contains(".bin"))
            {
                _blob.ParseData(outputPath, E_DATA_FORMAT.BINARY);
            }
            else
            {
                _blob.ParseData(outputPath, E_DATA_FORMAT.INTEL_HEX);
            }
            

            try
            {
                Directory.Delete(outputPath, true);
            }
            catch (Exception) { }
        }

        public override string ToString()
        {
            return base.ToString();
        }

        private static bool IsInsideFolder(string baseFolder, string entryName)
        {
            try
            {
                string root = String.IsNullOrEmpty(baseFolder) ? "." : baseFolder;
                // The trailing separator stops a sibling such as "C:\outX" from passing as inside
                // "C:\out". An entry "..\a.txt" resolves to "C:\a.txt" and fails the prefix test.
                string basePath = Path.GetFullPath(root).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                string targetPath = Path.GetFullPath(Path.Combine(root, entryName));
                return targetPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                // Any path error, such as illegal characters, counts as outside, so that entry is
                // skipped.
                return false;
            }
        }
    }
}

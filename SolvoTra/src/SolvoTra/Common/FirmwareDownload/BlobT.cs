/*
 * Holds one firmware blob. The constructor takes the file name from the node's fileName attribute.
 * ParseData later reads that file from a given folder into BlobData, either as raw bytes or as
 * Intel HEX lines decoded one by one through HEXData.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using IO_Link_Control_Tool.Firmware_Upgrade;

namespace SolvoTra.Common.FirmwareDownload
{
    /// <summary>
    /// The Blob element of a firmware package: the name of the data file, and its bytes once
    /// parsed from the extract folder (Intel HEX, or binary for a *.bin file).
    /// </summary>
    public sealed class BlobT
    {
        private string _fileName;
        private List<byte> _blobData = new List<byte>();

        public string FileName
        {
            get { return _fileName; }
        }

        public List<byte> BlobData
        {
            get { return _blobData; }
        }

        public BlobT(XmlNode blobNode)
        {
            // For a node without a prefix, Prefix is empty, which gives ":", and that is reset to
            // empty. With prefix "fw" the attribute looked up is "fw:fileName".
            String prefix = blobNode.Prefix + ":";
            if (prefix.Equals(":")) prefix = String.Empty;

            if (blobNode.Attributes[prefix + "fileName"] != null)
            {
                _fileName = blobNode.Attributes[prefix + "fileName"].Value;
            }
            else
            {
                throw new MissingFieldException("The fileName attribute is missing from the xml file.");
            }
        }

        public void ParseData(string path)
        {
            // The check is case-insensitive, so "App.BIN" is read as binary and any other name as
            // Intel HEX.
            ParseData(path, _fileName.EndsWith(".bin", StringComparison.OrdinalIgnoreCase) ? E_DATA_FORMAT.BINARY : E_DATA_FORMAT.INTEL_HEX);
        }

        public void ParseData(string path, E_DATA_FORMAT format)
        {
            string file = Path.Combine(path, _fileName);
            // Cleared so that a second parse replaces the data instead of appending to it.
            _blobData.Clear();
            if (format == E_DATA_FORMAT.BINARY)
            {
                _blobData.AddRange(File.ReadAllBytes(file));
                return;
            }

            // StartAddress is static on HEXData, so every parse shares it; it is set to 0 before
            // each HEX file.
            HEXData.StartAddress = 0;
            foreach (string line in File.ReadAllLines(file))
            {
                // Blank and whitespace-only lines are skipped; every other line is trimmed before
                // it is decoded.
                if (line.Trim().Length > 0)
                {
                    _blobData.AddRange(new HEXData(line.Trim()).Data);
                }
            }
        }
    }
}

/*
 * Returns whether the given file can be opened for reading: a read stream is opened and closed at
 * once, and any exception gives false.
 */
using System;
using System.IO;
using System.IO.Compression;

namespace IO_Link_Control_Tool.Firmware_Upgrade
{
    public static class ZipFileExtractor
    {
        public static bool ExtractToDirectory(FileInfo fileInfo)
        {
            bool succeeded = true;

            try
            {
                using (fileInfo.OpenRead()) 
                {
                    
                }
            }
            catch (Exception)
            {
                succeeded = false;
            }

            return succeeded;
        }
    }
}

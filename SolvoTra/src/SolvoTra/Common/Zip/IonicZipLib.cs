/*
 * Resolves the Ionic.Zip ZipFile and ExtractExistingFileAction types for later reflective use.
 * Initialize returns false instead of throwing if that fails, and the properties then stay unset.
 */
using System;

namespace SolvoTra.Common.Zip
{
    /// <summary>
    /// The Ionic.Zip types the firmware package code uses through reflection.
    /// </summary>
    public class IonicZipLib
    {
        public Type ZipFile { get; private set; }

        public Type ExtractExistingFileActionEnum { get; private set; }

        public bool Initialize()
        {
            try
            {
                ZipFile = typeof(Ionic.Zip.ZipFile);
                ExtractExistingFileActionEnum = typeof(Ionic.Zip.ExtractExistingFileAction);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}

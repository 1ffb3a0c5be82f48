namespace SolvoTra.Common.FirmwareDownload
{
    /// <summary>
    /// Standard ISDU indices of an IO-Link device.
    /// </summary>
    public enum IOL_standardIndices : ushort
    {
        IDX_SYSTEM_COMMAND = 2
    }
}

using System;
using System.Xml;

namespace IO_Link_Control_Tool.Firmware_Upgrade
{
    /// <summary>
    /// The different formats that a firmware can be
    /// </summary>
    public enum E_DATA_FORMAT
    {
        INTEL_HEX = 0,
        BINARY
    }

    /// <summary>
    /// Indicates whether the boot mode is active
    /// </summary>
    public enum E_BOOTMODE_STATUS
    {
        INACTIVE = 0,
        ACTIVE
    }

    /// <summary>
    /// IO-Link 1.1 BLOB commands
    /// </summary>
    public enum E_BLOB_COMMAND_t : Byte
    {
        /// <summary>
        /// The enum is byte-backed, so every command value must fit in 0 to 255.
        /// </summary>
        BLOB_Info_Read    = 0,
        BLOB_Info_Write   = 1,
        /// <summary>
        /// Segment is 0x20 and Last is 0x30, so Last is Segment with bit 4 also set. CRC is 0x40.
        /// </summary>
        BLOB_Segment      = (1 << 5),
        BLOB_Last         = (1 << 5) | (1 << 4),
        BLOB_CRC          = (1 << 6),
        BLOB_Abort        = 0xF0,
        BLOB_Start        = 0xF1,
        BLOB_Finish       = 0xF2
    }

    /// <summary>
    /// Bootloader system commands
    /// </summary>
    public enum E_BOOTLOAD_SYSCOMMAND : byte
    {
        BM_UNLOCK_S = 0x50,
        BM_UNLOCK_F = 0x51,
        BM_UNLOCK_T = 0x52,
        BM_ACTIVATE = 0x53,
        RESET_DEVICE = 0x80
    }

    /// <summary>
    /// Any class that can be converted to an XmlNode object. This is used to allow a custom XmlSerializer to be used in the Firmware upgrade classes
    /// </summary>
    interface IXmlConvertable
    {
        XmlNode ToXmlNode();
    }
}

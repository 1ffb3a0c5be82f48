/*
 * Enumerations for the codes the serial-interface layer exchanges with the master: operating
 * modes, port cycle, inspection level, data storage states and commands, ISDU answers,
 * communication interfaces, telegram function ids and SIO configuration fields. The SIW wrapper
 * casts several of these to and from its IOL_enumerations counterparts by numeric value. Changing
 * a member's number therefore changes what is sent or how an answer is read.
 */
namespace SolvoTra.SerialInterface
{
    public enum E_OPERATINGMODE_t : int
    {
        /// <summary>
        /// SIW maps an IO-Link start to SCANMODE when the inspection level is NOCHECK and to
        /// FIXEDMODE otherwise; reading either back reports IOLINK or IOLINK_NOTOPERATE depending
        /// on the operate status bit.
        /// </summary>
        INACTIVE = 0,
        DO = 1,
        DI = 2,
        FIXEDMODE = 3,
        SCANMODE = 4
    }

    public enum E_PORTCYCLE_t : int
    {
        FREERUNNING = 0,
        FIXEDVALUE = 1,
        MESSAGESYNC = 2
    }

    public enum E_INSPECTIONLEVEL_t : int
    {
        /// <summary>
        /// SIW derives this from the target mode: FIXED_TYPE_COMP gives TYPECOMP, FIXED_IDENTICAL
        /// gives IDENTICAL, and any other target mode gives NOCHECK.
        /// </summary>
        NOCHECK = 0,
        TYPECOMP = 1,
        IDENTICAL = 2
    }

    public enum E_DSACTIVATIONSTATE_t : int
    {
        /// <summary>
        /// When SIW reads a configuration back, DSCLEARED and DSDISABLED both become the DISABLE
        /// backup level.
        /// </summary>
        DSDISABLED = 0,
        DSENABLED = 1,
        DSCLEARED = 2
    }

    public enum E_DSENABLE_t : int
    {
        /// <summary>
        /// ENABLE is 0 and DISABLE is 1, the reverse of a bool cast, so compare against the members
        /// and never against 0 or 1.
        /// </summary>
        ENABLE = 0,
        DISABLE = 1
    }

    public enum E_PDSTREAMCONFIG_MODE_t : int
    {
        /// <summary>
        /// SIW casts IOL_enumerations.E_PDSTREAMCONFIG_MODE to this type and back by number, so the
        /// member order must stay aligned with that enum.
        /// </summary>
        AUTOMATIC = 0,
        READFROMTHEMASTER = 1,
        MANUAL = 2
    }

    public enum E_ISDUANSWER_t : int
    {
        /// <summary>
        /// SIW treats NOREQUEST as no answer yet and keeps polling; READPOSITIVE and WRTIEPOSITIVE
        /// count as success, and the two negative answers carry an error code.
        /// </summary>
        NOREQUEST = 0,
        WRTIEPOSITIVE = 1,
        WRITENEGATIVE = 2,
        READPOSITIVE = 3,
        READNEGATIVE = 4
    }

    public enum E_ISDUDIRECTION_t : int
    {
        WRITE = 0,
        READ = 1
    }

    public enum E_DS_STATE_t : int
    {
        NOTCHANGED = 0,
        DOWNLOADING = 1,
        REFRESHED = 2
    }

    public enum E_DS_DOWNLOAD_COMMAND_t : int
    {
        /// <summary>
        /// SIW's short data storage path sends GETVALIDITY.
        /// </summary>
        UNKNOWN = 0,
        GETSIZE = 1,
        DOWNLOAD = 2,
        GETVALIDITY = 3
    }

    enum E_INTERLEAVE_BUFF_STATE_t : int
    {
        IDLE = 0,
        SENDING = 1,
        RECEIVING = 2,
        ANSWER_RECEIVED = 3,
        ERROR = 4
    }

    public enum E_COMINTERFACE_t : int
    {
        /// <summary>
        /// Both SPI connection types of SIW map to the same interface value here.
        /// </summary>
        SERIALPORT = 0,
        TCPIP = 1,
        AARDVARK = 2,
        USB_CAN_PLUS = 3,
        USB_FTDI_USB_SPI = 4,
        DT_VIRTUAL_PORT = 5,
        PEAK_PCAN_USB = 6
    }

    /// <summary>
    /// Function ids of the STI telegrams (byte 0 of every frame).
    /// </summary>
    enum E_FNCID_t : byte
    {
        /// <summary>
        /// E_SI_FNCID_t reuses these numbers for the same answers, so both enums must stay in step.
        /// </summary>
        E_FNCID_GETINFO = 0x00,
        E_FNCID_GETPDI = 0x02,
        E_FNCID_STAT = 0x03,
        E_FNCID_SETCNFPAR = 0x04,
        E_FNCID_GETCNFPAR = 0x05,
        DataStorageHeaderDownloadUpload = 0x07,
        E_FNCID_DWNDS = 0x09,
        E_FNCID_ISDURDA = 0x0B,
        E_FNCID_RDEVENT = 0x0C,
        FirmwareDownloadUpload = 0x10,
        DataStorageShortDownloadUpload = 0x19,
        E_FNCID_GETCOMPLETEINFO = 0x20,
        GetSTIRev = 0x21,
        E_FNCID_GETIPINFO = 0x30,
        E_FNCID_GETMASTERPHYEVENT = 0x50,
        E_FNCID_INTERLEAVE_ANSW = 0x7E
    }

    /// <summary>
    /// Function ids of the answers handled by the cyclic receive path.
    /// </summary>
    enum E_SI_FNCID_t : byte
    {
        /// <summary>
        /// ST carries 0x03, the same number as STAT in E_FNCID_t.
        /// </summary>
        E_FNCID_ST = 0x03,
        E_FNCID_SETCNFPAR = 0x04,
        E_FNCID_DSDo = 0x09,
        E_FNCID_ISDURDA = 0x0B,
        E_FNCID_RDEVENT = 0x0C,
        E_FNCID_DSDoSh = 0x19,
        E_FNCID_GETCOMPLETEINFO = 0x20,
        E_FNCID_GETMASTERPHYEVENT = 0x50
    }

    public enum E_IQBEHAVIOR_t : byte
    {
        NOTSUPPORTED = 0,
        DIGITAL_INPUT = 1,
        DIGITAL_OUTPUT = 2
    }

    /// <summary>
    /// Raw master type byte as the master reports it.
    /// </summary>
    public enum E_MASTER_TYPE_t : byte
    {
    }

    /// <summary>
    /// Raw port type byte as the master reports it.
    /// </summary>
    public enum E_PORT_TYPE_t : byte
    {
    }

    /// <summary>
    /// Raw communication speed byte of the port status answer.
    /// </summary>
    public enum E_COMSPEED_t : byte
    {
    }

    public enum E_PDLOOPBACK_MODE : byte
    {
        /// <summary>
        /// SIW casts IOL_enumerations.E_PDLOOPBACK_MODE to this type by number.
        /// </summary>
        INACTIVE = 0,
        ACTIVE = 1
    }

    /// <summary>
    /// NONE means no report; the master's error codes follow SUCCESS.
    /// </summary>
    public enum E_SIO_CONFIGURATION_STATUS_t : byte
    {
        /// <summary>
        /// SIW presets both SIO outputs to NONE, so a failed port check leaves NONE in them.
        /// </summary>
        NONE = 0,
        SUCCESS = 1,
        DI_MODE_INVALID = 2,
        DI_CURRENT_STRENGTH_INVALID = 3,
        DI_THRESHOLD_INVALID = 4,
        DO_MODE_INVALID = 5,
        DO_SLOPE_INVALID = 6
    }

    // The SIO enums are 2-bit fields of the SIO configuration bytes (see Extensions).
    public enum E_DI_MODE_t : byte
    {
        NO_DIGITAL_INPUT = 0,
        DIGITAL_INPUT = 1,
        DIGITAL_INPUT_QUALIFIED = 2,
        NOT_APPLICABLE = 3,
        /// <summary>
        /// FLOATING shares its value with NO_DIGITAL_INPUT; ToString and switch cannot tell the two
        /// apart, and a switch with both labels does not compile. The same holds for TYPE_1, NPN
        /// and SLOW below.
        /// </summary>
        FLOATING = NO_DIGITAL_INPUT
    }

    public enum E_DI_CURRENT_STRENGTH_t : byte
    {
        NOT_APPLICABLE = 0,
        HIGH = 1,
        LOW = 2
    }

    public enum E_DI_THRESHOLD_t : byte
    {
        STANDARD_THRESHOLD = 0,
        LOW_THRESHOLD = 1,
        /// <summary>
        /// No member has the value 2, so a raw 2 in this field casts to an unnamed value.
        /// </summary>
        NOT_APPLICABLE = 3,
        TYPE_1 = STANDARD_THRESHOLD
    }

    public enum E_DO_MODE_t : byte
    {
        NO_DIGITAL_OUTPUT = 0,
        DIGITAL_OUTPUT = 1,
        DIGITAL_OUTPUT_PROTECTED = 2,
        NOT_APPLICABLE = 3,
        NPN = DIGITAL_OUTPUT
    }

    public enum E_DO_SLOPE_t : byte
    {
        STRONG_ACTUATOR_SLOPE = 0,
        WEAK_ACTUATOR_SLOPE = 1,
        NOT_APPLICABLE = 3,
        SLOW = WEAK_ACTUATOR_SLOPE
    }
}

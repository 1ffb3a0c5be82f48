/*
 * Groups the enumerations the serial interface wrapper uses for IO-Link port settings, events and
 * request results. DFU checks E_PARAM_REQUEST_STATE after every parameter read or write, treating
 * anything but FINISHED_SUCCESS as failure.
 */
namespace SolvoTra.SerialInterfaceWrapper
{
    public class IOL_enumerations
    {
        public enum E_PDSTREAMCONFIG_MODE { AUTOMATIC, READ_FROM_MASTER, MANUAL }
        /// <summary>
        /// TIMEOUT is distinct from FINISHED_ERROR, but callers comparing against FINISHED_SUCCESS
        /// treat both the same.
        /// </summary>
        public enum E_PARAM_REQUEST_STATE { FINISHED_SUCCESS, FINISHED_ERROR, TIMEOUT }
        public enum E_PDLOOPBACK_MODE { INACTIVE = 0, ACTIVE = 1 }
        public enum E_EVENT_TYPE : int { NOTIFICATION = 1, WARNING = 2, ERROR = 3 };
        public enum E_EVENT_MODE : int { SINGLESHOT = 1, DISAPPEARS = 2, APPEARS = 3 };
        public enum E_EVENT_INSTANCE : int { UNKNOWN = 0, APPLICATION = 4 };
        public enum E_EVENT_ORIGIN : int { DEVICE = 0, MASTER = 1 };
        public enum E_OPERATING_MODE { INACTIVE = 0, DI = 1, DO = 2, IOLINK = 3, IOLINK_NOTOPERATE = 4 }
        public enum E_TARGET_MODE { SCAN = 0, FIXED_TYPE_COMP = 1, FIXED_IDENTICAL = 2 }
        public enum E_BACKUP_LEVEL { DISABLE = 0, BACKUP_RESTORE = 1, RESTORE = 2 }
        
        /// <summary>
        /// Port fault codes with fixed numeric values. BOOTLOADER_MODE is the value matching a port
        /// whose device is in bootloader mode.
        /// </summary>
        public enum E_PORTFAULT
        {
            NOFAULT = 0,
            COMLOST = 1,
            REVISION = 2,
            COMPATIBILITY = 3,
            SERIAL_NUMBER = 4,
            DATA_STORAGE_ERROR = 5,
            LICENCE_ERROR = 6,
            TEMPERATURE_ERROR = 7,
            FLASHWRITING_ERROR = 8,
            BOOTLOADER_MODE = 9
        };
    }
}

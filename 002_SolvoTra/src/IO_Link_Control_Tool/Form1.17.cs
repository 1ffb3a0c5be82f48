using IODD_PARSER_V2;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Microsoft.VisualBasic.PowerPacks;
using Timer = System.Windows.Forms.Timer;

namespace IO_Link_Control_Tool
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Values are explicit, so reordering members keeps each numeric code; NOFAULT is 0, the
        /// default of an unset field.
        /// </summary>
        public enum E_FAULT_t
        {
            NOFAULT = 0,
            COMLOST = 1,
            REVFAULT = 2,
            COMPFAULT = 3,
            SERNUMFAULT = 4,
            DSFAULT = 5,
            LICENSEKEYFAULT = 6,
            TEMP_FAULT = 7,
            FLASH_WRITING = 8
        }

        public enum E_PORTSTATE_t
        {
            Inactive,
            DI,
            DO,
            IO_Link_w,
            IO_Link
        }

        /// <summary>
        /// Implicitly numbered from 0 in declaration order; inserting or removing a member shifts
        /// every later value.
        /// </summary>
        public enum E_MASTER_PHY_EVENTS_t
        {
            E_OVERTEMP_SHUTDOWN, // Overtemperature (shutdown)
            E_OVERTEMO_WARNING, // Overtemperature (warning)
            E_UVLOVL, // VL voltage too low
            E_UVLOVDD, // VDD voltage too low (during VL power-up)
            E_UVVDD, // VDD voltage too low
            E_0VVDD, // VDD too high
            E_TOC1L, // Overcurrent Port 1
            E_TOC2L, // Overcurrent Port 2
            E_TOC3L, // Overcurrent Port 3
            E_TOC4L, // Overcurrent Port 4
            E_TOC1CQ,
            E_TOC2CQ,
            E_TOC3CQ,
            E_TOC4CQ,
            E_PHYEVENTS_LPWRCH1, // Low power Channel 1 (external failure)
        };
        
        /// <summary>
        /// E_SYSTEMCOMMAND is 16 only while the sixteen members above keep their count and order.
        /// </summary>
        public enum ISDUReqType_t
        {
            E_NOREQUEST,
            E_BULBCONTROL,
            E_BULBSTATE,
            E_ERRORSTATE,
            E_ADCOFFSET,
            E_USERREQUEST,
            E_GETINFOVID1,
            E_GETINFOVID2,
            E_GETINFODID1,
            E_GETINFODID2,
            E_GETINFODID3,
            E_GETINFOPID,
            E_GETINFOSN,
            E_GETINFOVN,
            E_GETINFOPN,
            E_GETINFOCT,
            E_SYSTEMCOMMAND // 16
        }
        /// <summary>
        /// E_READ is 0, so an unassigned direction means read.
        /// </summary>
        public enum ISDUDirection_t
        {
            E_READ,
            E_WRITE
        }
    }   
}

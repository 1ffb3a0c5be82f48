/*
 * Declares two enums nested in Form1: fault codes with fixed integer values, and port modes
 * numbered by position.
 */
using IODD_PARSER_V2;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Timer = System.Windows.Forms.Timer;

namespace IO_Link_Control_Tool
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Each value is set explicitly, so reordering members keeps their numbers.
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

        /// <summary>
        /// Values are implicit, Inactive 0 through IO_Link 4, so inserting a member renumbers the
        /// later ones.
        /// </summary>
        public enum E_PORTSTATE_t
        {
            Inactive,
            DI,
            DO,
            IO_Link_w,
            IO_Link
        }
    }   
}

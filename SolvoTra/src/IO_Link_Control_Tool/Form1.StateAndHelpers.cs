using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using MasterPHYEvents_t = IO_Link_Control_Tool.MainWindow.MasterPHYEvents_t;

namespace IO_Link_Control_Tool
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Cycle of the master communication in ms, passed to ObdaNia.Start.
        /// </summary>
        private ushort _CTCycleTime = 200;

        /// <summary>
        /// Number of ports and name of the master chosen in the master menus.
        /// </summary>
        private int _selectedMasterPortNumber = 0;
        private string _selectedMasterName = "";

        /// <summary>
        /// Toggles with each received telegram, so the status label blinks.
        /// </summary>
        private bool sc = false;

        private bool[] _pdInSIOEnabled = new bool[8];
        private bool[] _LTBulbEnabled = new bool[8];
        private Thread _LTDemoThread;

        /// <summary>
        /// Lets one GetCompleteInfo run at a time.
        /// </summary>
        private Semaphore _getCompleteInfoSemaphore = new Semaphore(1, 1);

        /// <summary>
        /// Master PHY events collected since the list was last shown.
        /// </summary>
        private List<MasterPHYEvents_t> _masterPHYEvents;

        /// <summary>
        /// Whether ReadWriteBlockParameters reads the parameters of a menu set from the device or
        /// writes them to it.
        /// </summary>
        public enum E_READPARAMETERS_t
        {
            E_READPARAMETERS,
            E_WRITEPARAMETERS
        }

        /// <summary>
        /// Codings of an event as RDEVENT reports them.
        /// </summary>
        public class Event
        {
            public enum E_CODINGMODE_t
            {
                E_EVENT_RESERVED = 0,
                E_EVENT_SINGLESHOT = 1,
                E_EVENT_DISAPPEARS = 2,
                E_EVENT_COMINGANDGOING = 3
            }

            public enum E_CODINGTYPE_t
            {
                E_TYPE_RESERVED = 0,
                E_TYPE_NOTIFICATION = 1,
                E_TYPE_WARNING = 2,
                E_TYPE_ERROR = 3
            }

            public enum E_CODINGORIGIN_t
            {
                E_ORIGIN_DEVICE = 0,
                E_ORIGIN_MASTER = 1
            }
        }

        /// <summary>
        /// Sends a request of the ISDU queues through ObdaNia, Form1's interface to the master.
        /// </summary>
        private static bool RequestISDU(ushort port, CT.SerialInterface.E_ISDUDIRECTION_t direction, ushort index, byte subindex, byte[] data, bool getinfo)
        {
            ObdaNia.ObdaNia.E_ISDUDIRECTION_t obdaNiaDirection = (direction == CT.SerialInterface.E_ISDUDIRECTION_t.READ) ? ObdaNia.ObdaNia.E_ISDUDIRECTION_t.READ : ObdaNia.ObdaNia.E_ISDUDIRECTION_t.WRITE;
            return ObdaNia.ObdaNia.RequestISDU(port, obdaNiaDirection, index, subindex, data, getinfo);
        }

        /// <summary>
        /// Shows the fault and whether the device is in operate (process data valid) in the port's
        /// device state.
        /// </summary>
        private void DisplayStatus(ushort port, bool pdValid, E_FAULT_t fault)
        {
            Label[] faultLabels = { labelDSFP1, labelDSFP2, labelDSFP3, labelDSFP4, labelDSFP5, labelDSFP6, labelDSFP7, labelDSFP8 };
            Label[] operateLabels = { labelDSOP1, labelDSOP2, labelDSOP3, labelDSOP4, labelDSOP5, labelDSOP6, labelDSOP7, labelDSOP8 };
            if (port < faultLabels.Length)
            {
                faultLabels[port].Text = fault.ToString();
                operateLabels[port].Text = pdValid ? "Yes" : "No";
            }
        }

        /// <summary>
        /// Empties what the port showed of its device once the device left operate.
        /// </summary>
        private void Clear(ushort port)
        {
            Label[][] labels =
            {
                new Label[] { labelDSVIDP1, labelDSDIDP1, labelDSPIDP1, labelDSSNP1, labelDSVNP1, labelDSPNP1, labelDSCTP1, labelProcessDataInP1 },
                new Label[] { labelDSVIDP2, labelDSDIDP2, labelDSPIDP2, labelDSSNP2, labelDSVNP2, labelDSPNP2, labelDSCTP2, labelProcessDataInP2 },
                new Label[] { labelDSVIDP3, labelDSDIDP3, labelDSPIDP3, labelDSSNP3, labelDSVNP3, labelDSPNP3, labelDSCTP3, labelProcessDataInP3 },
                new Label[] { labelDSVIDP4, labelDSDIDP4, labelDSPIDP4, labelDSSNP4, labelDSVNP4, labelDSPNP4, labelDSCTP4, labelProcessDataInP4 },
                new Label[] { labelDSVIDP5, labelDSDIDP5, labelDSPIDP5, labelDSSNP5, labelDSVNP5, labelDSPNP5, labelDSCTP5, labelProcessDataInP5 },
                new Label[] { labelDSVIDP6, labelDSDIDP6, labelDSPIDP6, labelDSSNP6, labelDSVNP6, labelDSPNP6, labelDSCTP6, labelProcessDataInP6 },
                new Label[] { labelDSVIDP7, labelDSDIDP7, labelDSPIDP7, labelDSSNP7, labelDSVNP7, labelDSPNP7, labelDSCTP7, labelProcessDataInP7 },
                new Label[] { labelDSVIDP8, labelDSDIDP8, labelDSPIDP8, labelDSSNP8, labelDSVNP8, labelDSPNP8, labelDSCTP8, labelProcessDataInP8 }
            };
            if (port < labels.Length)
            {
                foreach (Label label in labels[port])
                {
                    label.Text = "-";
                }
            }
        }

        /// <summary>
        /// Turns off the parameter, data storage and LT buttons of the port, which need a device in
        /// operate.
        /// </summary>
        private void DisableControls(ushort port)
        {
            Button[][] buttons =
            {
                new Button[] { buttonParameterReadP1, buttonParameterWriteP1, buttonDSUploadP1, buttonLTTurnONP1, buttonLTTurnOFFP1 },
                new Button[] { buttonParameterReadP2, buttonParameterWriteP2, buttonDSUploadP2, buttonLTTurnONP2, buttonLTTurnOFFP2 },
                new Button[] { buttonParameterReadP3, buttonParameterWriteP3, buttonDSUploadP3, buttonLTTurnONP3, buttonLTTurnOFFP3 },
                new Button[] { buttonParameterReadP4, buttonParameterWriteP4, buttonDSUploadP4, buttonLTTurnONP4, buttonLTTurnOFFP4 },
                new Button[] { buttonParameterReadP5, buttonParameterWriteP5, buttonDSUploadP5, buttonLTTurnONP5, buttonLTTurnOFFP5 },
                new Button[] { buttonParameterReadP6, buttonParameterWriteP6, buttonDSUploadP6, buttonLTTurnONP6, buttonLTTurnOFFP6 },
                new Button[] { buttonParameterReadP7, buttonParameterWriteP7, buttonDSUploadP7, buttonLTTurnONP7, buttonLTTurnOFFP7 },
                new Button[] { buttonParameterReadP8, buttonParameterWriteP8, buttonDSUploadP8, buttonLTTurnONP8, buttonLTTurnOFFP8 }
            };
            if (port < buttons.Length)
            {
                foreach (Button button in buttons[port])
                {
                    button.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Shows the last event of the port in the title of its device state group.
        /// </summary>
        private void UpdateGUIState(ref GroupBox groupBox, string mode, string type, string source, string instance, ushort code)
        {
            groupBox.Text = "Connected device state - event 0x" + code.ToString("X4") + ": " + type + ", " + mode + " (" + source + ", " + instance + ")";
        }
    }
}

/*
 * Shows a list of master PHY events, handed in by the caller, as rows of time and text in a grid.
 * On load, each entry's event kind and asic value are turned into a sentence naming the affected
 * port or ports and the LTC2874 instance. Clear empties both the grid and the list itself. The
 * list is held by reference, so clearing it also empties the list the caller passed in.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace IO_Link_Control_Tool
{
    public partial class MasterPHYEvents : Form
    {
        /// <summary>
        /// The caller's own list object, not a copy; Clear removes its entries for every holder of
        /// that list.
        /// </summary>
        private List<MainWindow.MasterPHYEvents_t> _masterPHYEvents;

        /// <summary>
        /// Only stores the list; the grid is filled when the form loads, so the list must not be
        /// null by then.
        /// </summary>
        public MasterPHYEvents(List<MainWindow.MasterPHYEvents_t> masterPHYEvents)
        {
            InitializeComponent();

            _masterPHYEvents = masterPHYEvents;
        }

        /// <summary>
        /// Rebuilds the grid from scratch, with one row per list entry in list order.
        /// </summary>
        private void MasterPHYEvents_Load(object sender, EventArgs e)
        {
            string sEvent;
            string sAsic;

            dataGridViewPHYEvents.Rows.Clear();
            for (int i = 0; i < _masterPHYEvents.Count; i++)
            {
                // Defaults; sAsic stays "-" only for an unrecognized event, whose text does not
                // use it.
                sEvent = "-";
                sAsic = "-";

                switch (_masterPHYEvents[i].e_phyEvents)
                {
                    case MainWindow.E_MASTER_PHY_EVENTS_t.E_OVERTEMP_SHUTDOWN:
                        // For the chip-wide events, an asic value of 0 stands for ports 1-4 and
                        // any other value for ports 5-8. For example, an overtemp shutdown with
                        // asic 1 reads "port 5-8 (LTC2874, instance [1])".
                        if (0 == _masterPHYEvents[i].asic)
                        {
                            sAsic = "1-4";
                        }
                        else
                        {
                            sAsic = "5-8";
                        }
                        sEvent = "Overtemp shutdown occurred on port " + sAsic + " (LTC2874, instance [" + _masterPHYEvents[i].asic.ToString() + "]).";
                        break;

                    case MainWindow.E_MASTER_PHY_EVENTS_t.E_OVERTEMO_WARNING:
                        if (0 == _masterPHYEvents[i].asic)
                        {
                            sAsic = "1-4";
                        }
                        else
                        {
                            sAsic = "5-8";
                        }
                        sEvent = "Overtemp warning occurred on port " + sAsic + " (LTC2874, instance [" + _masterPHYEvents[i].asic.ToString() + "]).";
                        break;

                    // The four voltage events differ only in their text (UVLO on VL, UVLO on Vdd,
                    // UV on Vdd, OV on Vdd); all use the same port-group mapping as the overtemp
                    // events.
                    case MainWindow.E_MASTER_PHY_EVENTS_t.E_UVLOVL:
                        if (0 == _masterPHYEvents[i].asic)
                        {
                            sAsic = "1-4";
                        }
                        else
                        {
                            sAsic = "5-8";
                        }
                        sEvent = "VL undervoltage occurred (VL below UVLO threshold for 10 us) on port " + sAsic + " (LTC2874, instance [" + _masterPHYEvents[i].asic.ToString() + "]).";
                        break;

                    case MainWindow.E_MASTER_PHY_EVENTS_t.E_UVLOVDD:
                        if (0 == _masterPHYEvents[i].asic)
                        {
                            sAsic = "1-4";
                        }
                        else
                        {
                            sAsic = "5-8";
                        }
                        sEvent = "Vdd undervoltage occurred (Vdd below UVLO threshold for 10 us) on port " + sAsic + " (LTC2874, instance [" + _masterPHYEvents[i].asic.ToString() + "]).";
                        break;

                    case MainWindow.E_MASTER_PHY_EVENTS_t.E_UVVDD:
                        if (0 == _masterPHYEvents[i].asic)
                        {
                            sAsic = "1-4";
                        }
                        else
                        {
                            sAsic = "5-8";
                        }
                        sEvent = "Vdd undervoltage occurred (Vdd below UV threshold for 10 us) on port " + sAsic + " (LTC2874, instance [" + _masterPHYEvents[i].asic.ToString() + "]).";
                        break;

                    case MainWindow.E_MASTER_PHY_EVENTS_t.E_0VVDD:
                        if (0 == _masterPHYEvents[i].asic)
                        {
                            sAsic = "1-4";
                        }
                        else
                        {
                            sAsic = "5-8";
                        }
                        sEvent = "Vdd overvoltage occurred (Vdd above OV threshold for 10 us) on port " + sAsic + " (LTC2874, instance [" + _masterPHYEvents[i].asic.ToString() + "]).";
                        break;

                    // For the per-pin overcurrent events, pins run opposite to ports: pin n is
                    // port 5 - n on instance 0 and port 9 - n on any other instance. So pin L+ 1
                    // is port 4 or 8, and pin L+ 4 is port 1 or 5.
                    case MainWindow.E_MASTER_PHY_EVENTS_t.E_TOC1L:
                        if (0 == _masterPHYEvents[i].asic)
                        {
                            sAsic = "4";
                        }
                        else
                        {
                            sAsic = "8";
                        }
                        sEvent = "Overcurrent timeout occurred on port " + sAsic + " (LTC2874, instance [" + _masterPHYEvents[i].asic.ToString() + "], pin L+ 1).";
                        break;

                    case MainWindow.E_MASTER_PHY_EVENTS_t.E_TOC2L:
                        if (0 == _masterPHYEvents[i].asic)
                        {
                            sAsic = "3";
                        }
                        else
                        {
                            sAsic = "7";
                        }
                        sEvent = "Overcurrent timeout occurred on port " + sAsic + " (LTC2874, instance [" + _masterPHYEvents[i].asic.ToString() + "], pin L+ 2).";
                        break;

                    case MainWindow.E_MASTER_PHY_EVENTS_t.E_TOC3L:
                        if (0 == _masterPHYEvents[i].asic)
                        {
                            sAsic = "2";
                        }
                        else
                        {
                            sAsic = "6";
                        }
                        sEvent = "Overcurrent timeout occurred on port " + sAsic + " (LTC2874, instance [" + _masterPHYEvents[i].asic.ToString() + "], pin L+ 3).";
                        break;

                    case MainWindow.E_MASTER_PHY_EVENTS_t.E_TOC4L:
                        if (0 == _masterPHYEvents[i].asic)
                        {
                            sAsic = "1";
                        }
                        else
                        {
                            sAsic = "5";
                        }
                        sEvent = "Overcurrent timeout occurred on port " + sAsic + " (LTC2874, instance [" + _masterPHYEvents[i].asic.ToString() + "], pin L+ 4).";
                        break;

                    // The CQ pins use the same pin-to-port mapping as the L+ pins: CQ 1 on
                    // instance 0 is port 4, and CQ 4 on instance 1 is port 5.
                    case MainWindow.E_MASTER_PHY_EVENTS_t.E_TOC1CQ:
                        if (0 == _masterPHYEvents[i].asic)
                        {
                            sAsic = "4";
                        }
                        else
                        {
                            sAsic = "8";
                        }
                        sEvent = "Overcurrent timeout occurred on port " + sAsic + " (LTC2874, instance [" + _masterPHYEvents[i].asic.ToString() + "], pin CQ 1).";
                        break;

                    case MainWindow.E_MASTER_PHY_EVENTS_t.E_TOC2CQ:
                        if (0 == _masterPHYEvents[i].asic)
                        {
                            sAsic = "3";
                        }
                        else
                        {
                            sAsic = "7";
                        }
                        sEvent = "Overcurrent timeout occurred on port " + sAsic + " (LTC2874, instance [" + _masterPHYEvents[i].asic.ToString() + "], pin CQ 2).";
                        break;

                    case MainWindow.E_MASTER_PHY_EVENTS_t.E_TOC3CQ:
                        if (0 == _masterPHYEvents[i].asic)
                        {
                            sAsic = "2";
                        }
                        else
                        {
                            sAsic = "6";
                        }
                        sEvent = "Overcurrent timeout occurred on port " + sAsic + " (LTC2874, instance [" + _masterPHYEvents[i].asic.ToString() + "], pin CQ 3).";
                        break;

                    case MainWindow.E_MASTER_PHY_EVENTS_t.E_TOC4CQ:
                        if (0 == _masterPHYEvents[i].asic)
                        {
                            sAsic = "1";
                        }
                        else
                        {
                            sAsic = "5";
                        }
                        sEvent = "Overcurrent timeout occurred on port " + sAsic + " (LTC2874, instance [" + _masterPHYEvents[i].asic.ToString() + "], pin CQ 4).";
                        break;

                    // Any other event value yields this text and names no port or instance.
                    default:
                        sEvent = "Unrecognized event";
                        break;
                }

                // ToLongTimeString shows only the time of day, in the current culture's long time
                // format; the date is not shown.
                dataGridViewPHYEvents.Rows.Add(_masterPHYEvents[i].time.ToLongTimeString(), sEvent);
            }
        }

        /// <summary>
        /// Empties the grid and the shared list, so the cleared events are gone for the caller as
        /// well and do not come back when the form is opened again with that list.
        /// </summary>
        private void buttonClear_Click(object sender, EventArgs e)
        {
            dataGridViewPHYEvents.Rows.Clear();
            _masterPHYEvents.Clear();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

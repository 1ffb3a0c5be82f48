/*
 * Lists the events of a port, one row per event, with the dock tab title kept as "Events (n)".
 * AddEvent and ClearEvents may be called from any thread. Off the UI thread, once the list has a
 * handle, they queue the row work with BeginInvoke and return at once. Otherwise they do the work
 * directly. Both paths end by refreshing the count in the title.
 */
using System;
using System.Windows.Forms;
using SolvoTra.IOLink.IODD.Models;
using WeifenLuo.WinFormsUI.Docking;

namespace IO_Link_Control_Tool.PortTabPage.Forms
{
    /// <summary>
    /// The events of the device and the master on one port, newest last.
    /// </summary>
    public partial class EventsForm : DockContent
    {
        #region Variables

        private readonly PortTabPage _portTabPage;

        #endregion

        #region Constructor

        public EventsForm(PortTabPage portTabPage)
        {
            InitializeComponent();
            _portTabPage = portTabPage;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Adds a row for the event; may be called from any thread.
        /// </summary>
        public void AddEvent(EventModel_t eventModel)
        {
            // A null event adds no row and leaves the count unchanged.
            if (eventModel == null)
            {
                return;
            }

            // BeginInvoke needs a window handle, so before the handle exists the row is added
            // directly on the calling thread.
            if (listViewEvents.IsHandleCreated && listViewEvents.InvokeRequired)
            {
                listViewEvents.BeginInvoke(new Action(() => AddEventRow(eventModel)));
            }
            else
            {
                AddEventRow(eventModel);
            }
        }

        /// <summary>
        /// Removes all rows; may be called from any thread.
        /// </summary>
        public void ClearEvents()
        {
            if (listViewEvents.IsHandleCreated && listViewEvents.InvokeRequired)
            {
                listViewEvents.BeginInvoke(new Action(ClearEventRows));
            }
            else
            {
                ClearEventRows();
            }
        }

        #endregion

        #region Private methods

        private void AddEventRow(EventModel_t eventModel)
        {
            ListViewItem item = new ListViewItem(new string[]
            {
                eventModel.Time,
                eventModel.Code,
                eventModel.Mode,
                eventModel.Type,
                eventModel.Source,
                eventModel.Instance,
                eventModel.Name
            });
            // The row keeps the event model in its Tag, next to the displayed strings.
            item.Tag = eventModel;
            listViewEvents.Items.Add(item);
            // This scrolls the list so the newest row, the last one, is in view.
            item.EnsureVisible();
            UpdateHeaderEventCount();
        }

        private void ClearEventRows()
        {
            listViewEvents.Items.Clear();
            UpdateHeaderEventCount();
        }

        private void UpdateHeaderEventCount()
        {
            // With three rows, the title becomes "Events (3)".
            Text = string.Format("Events ({0})", listViewEvents.Items.Count);
        }

        #endregion
    }
}

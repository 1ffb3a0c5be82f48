/*
 * Fills the dialog's list with one name/value row per field of the master info. A null info is
 * replaced by a fresh default object so that every row still appears. Values are shown through
 * ToString, and null or empty text becomes "-". The port count is set to null when no info was
 * passed, so the fallback object's value is not shown. The master type and port types appear as
 * their byte values.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SolvoTra.SerialInterfaceWrapper;

namespace IO_Link_Control_Tool
{
    /// <summary>
    /// The information the connected master reported at connect. A missing value (or no master
    /// info at all) is shown as "-".
    /// </summary>
    public partial class MasterInfoDialog : Form
    {
        public MasterInfoDialog(Master_info masterInfo)
        {
            InitializeComponent();

            // The fallback object lets the field reads below run without null checks on
            // masterInfo.
            Master_info info = masterInfo ?? new Master_info();
            AddRow("Vendor", info.vendor_name);
            AddRow("Product name", info.product_name);
            AddRow("Product ID", info.product_id);
            AddRow("Serial number", info.serial_number);
            AddRow("Hardware revision", info.hw_revision);
            AddRow("Software revision", info.sw_revision);
            AddRow("Description", info.description);
            AddRow("Number of ports", (masterInfo == null) ? null : (object)info.num_of_ports);
            AddRow("Vendor ID", info.VendorId);
            AddRow("Master ID", info.MasterId);
            AddRow("STI revision", info.STIRevision);
            AddRow("Master type", (info.MasterType == null) ? null : (object)Convert.ToByte(info.MasterType.Value));
            // Each port type is converted to its byte number and joined, e.g. three ports give "0,
            // 1, 1"; a null list gives "-".
            AddRow("Port types", (info.PortTypes == null) ? null : string.Join(", ", info.PortTypes.Select(t => Convert.ToByte(t).ToString())));
        }

        private void AddRow(string name, object value)
        {
            string text = (value == null) ? string.Empty : value.ToString();
            // Empty text and null both end as "-", so a blank string from the master looks the
            // same as a missing one.
            listViewInfo.Items.Add(new ListViewItem(new string[] { name, (text.Length == 0) ? "-" : text }));
        }
    }
}

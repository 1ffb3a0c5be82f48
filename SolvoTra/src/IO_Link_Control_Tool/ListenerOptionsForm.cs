using System;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using SolvoTra.SerialInterface;

namespace IO_Link_Control_Tool
{
    /// <summary>
    /// Address and UDP port the remote listener binds to (SI.listenIpAddress, SI.listenPort). The
    /// values take effect at the next start of the listener.
    /// </summary>
    public partial class ListenerOptionsForm : Form
    {
        public ListenerOptionsForm()
        {
            InitializeComponent();
        }

        private void ListenerOptionsForm_Load(object sender, EventArgs e)
        {
            // 0.0.0.0 listens on every interface; the host's own IPv4 addresses are offered too.
            comboBoxAddress.Items.Add(IPAddress.Any.ToString());
            try
            {
                foreach (IPAddress address in Dns.GetHostAddresses(Dns.GetHostName()))
                {
                    if (address.AddressFamily == AddressFamily.InterNetwork && !comboBoxAddress.Items.Contains(address.ToString()))
                    {
                        comboBoxAddress.Items.Add(address.ToString());
                    }
                }
            }
            catch
            {
            }

            comboBoxAddress.Text = SI.listenIpAddress.ToString();
            numericUpDownPort.Value = Math.Min(Math.Max(SI.listenPort, (int)numericUpDownPort.Minimum), (int)numericUpDownPort.Maximum);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            IPAddress address;
            if (!IPAddress.TryParse(comboBoxAddress.Text.Trim(), out address) || address.AddressFamily != AddressFamily.InterNetwork)
            {
                MessageBox.Show("The IP address is invalid.", "Listener", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            SI.listenIpAddress = address;
            SI.listenPort = (int)numericUpDownPort.Value;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

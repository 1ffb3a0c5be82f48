using System;
using System.Globalization;
using System.Windows.Forms;
using SolvoTra.SerialInterface;

namespace IO_Link_Control_Tool
{
    /// <summary>
    /// Shows the licence state of the connected master and passes a licence key to it. Only the
    /// master checks the key; the dialog shows the master's answer.
    /// </summary>
    public partial class LicenseKey : Form
    {
        /// <summary>
        /// A key is 12 octets written as 24 hex digits: the 8-octet key, then its 4-octet period.
        /// </summary>
        private const int KeyOctets = 12;

        public LicenseKey()
        {
            InitializeComponent();
        }

        private void LicenseKey_Load(object sender, EventArgs e)
        {
            ReadLicenceState();
        }

        /// <summary>
        /// Reads the chip id, the key in use and the remaining time from the master.
        /// </summary>
        private void ReadLicenceState()
        {
            byte[] ucid = null;
            ushort usedKey = 0;
            uint remainedTime = 0;

            Cursor = Cursors.WaitCursor;
            bool read = SI.UniqueChipId_Get(ref ucid, ref usedKey, ref remainedTime);
            Cursor = Cursors.Default;

            if (read)
            {
                textBoxChipId.Text = BitConverter.ToString(ucid);
                textBoxUsedKey.Text = usedKey.ToString();
                textBoxRemainingTime.Text = remainedTime.ToString();
            }
            else
            {
                textBoxChipId.Text = "Not read from the master";
                textBoxUsedKey.Text = "-";
                textBoxRemainingTime.Text = "-";
            }
        }

        /// <summary>
        /// Hex digits to octets; blanks and dashes between them are ignored. False unless exactly
        /// KeyOctets octets are given.
        /// </summary>
        private static bool TryParseKey(string text, out byte[] key)
        {
            key = null;
            string digits = text.Replace(" ", string.Empty).Replace("-", string.Empty);
            if (digits.Length != KeyOctets * 2)
            {
                return false;
            }

            byte[] octets = new byte[KeyOctets];
            for (int i = 0; i < KeyOctets; i++)
            {
                if (!byte.TryParse(digits.Substring(i * 2, 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out octets[i]))
                {
                    return false;
                }
            }
            key = octets;
            return true;
        }

        private void buttonSend_Click(object sender, EventArgs e)
        {
            if (!SI.IsConnected)
            {
                MessageBox.Show("No master is connected.", "Licence key", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            byte[] key;
            if (!TryParseKey(textBoxKey.Text, out key))
            {
                MessageBox.Show("The licence key must have 24 hexadecimal digits.", "Licence key", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            byte[] licenceKey = new byte[8];
            Array.Copy(key, licenceKey, 8);
            uint period = ((uint)key[8] << 24) | ((uint)key[9] << 16) | ((uint)key[10] << 8) | key[11];

            Cursor = Cursors.WaitCursor;
            bool accepted = SI.LicenceKey_Set(licenceKey, period);
            Cursor = Cursors.Default;

            if (accepted)
            {
                MessageBox.Show("The master accepted the licence key.", "Licence key", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ReadLicenceState();
            }
            else
            {
                MessageBox.Show("The master did not accept the licence key.", "Licence key", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}

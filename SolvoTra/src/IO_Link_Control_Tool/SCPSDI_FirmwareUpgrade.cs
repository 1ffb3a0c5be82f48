/*
 * Checks that a master is operating and that the chosen file parses as HEX, then disables the
 * buttons and hands the parser to a worker thread that writes the flash pages in index order. The
 * worker reports each written page to the label and progress bar through ShowStatus, which posts
 * onto the UI thread with BeginInvoke. Whatever the outcome, the worker calls
 * ClearFirmwareUpgradeMode(true), then posts the final message and re-enables the buttons.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace IO_Link_Control_Tool
{
    /// <summary>
    /// Writes a device firmware (Intel HEX) to the device through the master, page by page: the
    /// device is put into its firmware upgrade mode, each 128-byte flash page of SCPSDI_HexParser
    /// is written, then the cyclic communication resumes. On a failed page the upgrade mode is
    /// cleared, which drops what was written.
    /// </summary>
    public partial class SCPSDI_FirmwareUpgrade : Form
    {
        /// <summary>
        /// Worker of the latest upgrade; this form only starts it and never joins or aborts it.
        /// </summary>
        private Thread _upgradeThread;

        public SCPSDI_FirmwareUpgrade()
        {
            InitializeComponent();
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            if (openFileDialogFirmware.ShowDialog(this) == DialogResult.OK)
            {
                textBoxFile.Text = openFileDialogFirmware.FileName;
            }
        }

        private void buttonUpgrade_Click(object sender, EventArgs e)
        {
            // The master check comes first, so no file is parsed when nothing could be written.
            if (!ObdaNia.ObdaNia.IsOperating)
            {
                MessageBox.Show("No master is connected.", "Device firmware upgrade", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            SCPSDI_HexParser hexParser = new SCPSDI_HexParser();
            // LoadFirmware gets textBoxFile.Text as it stands, so an empty or hand-typed path
            // reaches the parser; a false result is reported as an invalid file.
            if (!hexParser.LoadFirmware(textBoxFile.Text))
            {
                MessageBox.Show("The file is no valid HEX file.", "Device firmware upgrade", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The three buttons stay disabled until Upgrade posts its final BeginInvoke, so a
            // second upgrade cannot start while one runs.
            buttonUpgrade.Enabled = false;
            buttonBrowse.Enabled = false;
            buttonClose.Enabled = false;
            // Maximum equals the page count and ShowStatus sets Value to the pages written, so for
            // 40 pages the last index 39 reports Value 40 and fills the bar.
            progressBarUpgrade.Maximum = hexParser.NumberOfFlashPages;
            progressBarUpgrade.Value = 0;
            // The lambda captures hexParser, so the worker gets the parsed pages without reading
            // any control.
            _upgradeThread = new Thread(() => Upgrade(hexParser));
            _upgradeThread.Start();
        }

        /// <summary>
        /// Runs off the UI thread; the controls change through BeginInvoke.
        /// </summary>
        private void Upgrade(SCPSDI_HexParser hexParser)
        {
            string result;
            byte firmwareRevision = 0;
            // firmwareRevision is filled in by the call and only shown in the status text.
            if (ObdaNia.ObdaNia.SetDeviceFirmwareupgrademode(ref firmwareRevision))
            {
                ShowStatus("Device firmware revision " + firmwareRevision + ", writing " + hexParser.NumberOfFlashPages + " pages...", 0);
                result = "The firmware is written.";
                // The first failed write clears the device upgrade mode and breaks out, so later
                // pages are not sent.
                for (ushort page = 0; page < hexParser.NumberOfFlashPages; page++)
                {
                    SCPSDI_HexParser.Flash_page_t flashPage = hexParser.GetFlashPage(page);
                    // The buffer is sized from NumOfBytes and filled by Get, and the same count
                    // goes to the write.
                    byte[] data = new byte[flashPage.NumOfBytes];
                    flashPage.Get(ref data);
                    if (!ObdaNia.ObdaNia.WriteDeviceFirmwareFlashPage(data, flashPage.NumOfBytes))
                    {
                        ObdaNia.ObdaNia.ClearDeviceFirmwareupgrademode();
                        result = "Writing page " + (page + 1) + " failed; the upgrade is cancelled.";
                        break;
                    }
                    // Reported as page + 1, so the text and the bar count pages written rather
                    // than the index.
                    ShowStatus("Page " + (page + 1) + " of " + hexParser.NumberOfFlashPages + " written.", page + 1);
                }
            }
            else
            {
                result = "The device did not enter the firmware upgrade mode.";
            }
            // Runs on every path: after all pages, after a failed page, or when the upgrade mode
            // was refused.
            ObdaNia.ObdaNia.ClearFirmwareUpgradeMode(true);

            // Posted rather than invoked, so the worker ends without waiting for the UI thread.
            BeginInvoke((Action)(() =>
            {
                labelStatus.Text = result;
                buttonUpgrade.Enabled = true;
                buttonBrowse.Enabled = true;
                buttonClose.Enabled = true;
            }));
        }

        /// <summary>
        /// pages must lie between 0 and the Maximum set before the thread started.
        /// </summary>
        private void ShowStatus(string text, int pages)
        {
            BeginInvoke((Action)(() =>
            {
                labelStatus.Text = text;
                progressBarUpgrade.Value = pages;
            }));
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

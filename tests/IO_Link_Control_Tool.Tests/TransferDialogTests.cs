/*
 * Drives two modal dialogs of the running main window from the test thread. Each test brings port
 * 1 into operation with the parsed sample IODD and opens a dialog through its menu item. It then
 * steps the dialog by clicking controls and by setting private fields through reflection, and
 * polls until the result shows. All control access goes through the inherited Ui helper.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using IO_Link_Control_Tool.Forms;
using SolvoTra.Common.FirmwareDownload;
using Xunit;

namespace IO_Link_Control_Tool.Tests
{
    /// <summary>
    /// The BLOB transfer dialog and the device firmware upgrade dialog, opened as the user opens
    /// them, on port 1 with the sample device in IO-Link.
    /// </summary>
    public class TransferDialogTests : ProgramTest
    {
        private PortTabPage.PortTabPage Port1
        {
            get { return _window.PortTabPages[0]; }
        }

        [Fact]
        public void BlobDialogOfTheParameterViewReadsTheDeviceBlob()
        {
            OperateWithSampleDevice();
            // The bytes are 0, 3, 6 … 117, so the label must report 40 bytes and _blobData must
            // equal this array.
            byte[] blob = Enumerable.Range(0, 40).Select(i => (byte)(i * 3)).ToArray();
            _master.Ports[0].Device.Blobs[2] = blob;
            // The menu item shows a modal dialog, so the click goes through Open rather than a
            // direct Ui call.
            BlobTransferForm form = Open<BlobTransferForm>(() => Field<ToolStripMenuItem>(Port1.ParametrizationForm, "bLOBTransferToolStripMenuItem").PerformClick());

            // -2, the IODD's read id, then Start
            Ui(() => Field<ComboBox>(form, "ComboBoxBlobIds").SelectedIndex = 1);
            Ui(() => Field<Button>(form, "ButtonStart").PerformClick());
            WaitFor(() => Ui(() => Field<Label>(form, "LabelLength").Text) == "Length: 40 byte");
            Assert.Equal(blob, Ui(() => Field<byte[]>(form, "_blobData")));
            Assert.Equal(3, Ui(() => Field<ListView>(form, "ObjectListViewData").Items.Count));
            Ui(() => form.Close());
        }

        [Fact]
        public void DeviceFirmwareUpgradeOfTheToolsMenuDownloadsThePackage()
        {
            OperateWithSampleDevice();
            Exception failure = null;
            // Exceptions raised on the UI thread during the download land here, so the final
            // Assert.Null fails on them instead of letting them pass unseen.
            Ui(() => Application.ThreadException += (sender, e) => failure = e.Exception);
            DeviceFirmwareUpgrade form = Open<DeviceFirmwareUpgrade>(() => Field<ToolStripMenuItem>("deviceFirmwareUpgradeToolStripMenuItem").PerformClick());

            // What Open does with the file its dialog returns
            byte[] image = Enumerable.Range(0, 150).Select(i => (byte)(255 - i)).ToArray();
            // The image runs from 255 down to 106, and the device must end up holding exactly
            // these 150 bytes.
            string path = DeviceTransferTests.Package("SIM-HW1", image);
            Ui(() =>
            {
                IOLFirmware.InitializeZipLib();
                // Setting the private fields stands in for the file chosen through Open's dialog.
                Set(form, "_iolFirmware", new IOLFirmware(path, Path.Combine(MainWindow.ApplicationSettings.IolfwExtractionLocation, "extract")));
                // The package is closed once read: nothing holds it open.
                File.Open(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
                Set(form, "_firmwareFilePath", path);
                // UpdateFWTextBoxes is private, so it is called through reflection to fill the
                // text boxes from the firmware just set.
                form.GetType().GetMethod("UpdateFWTextBoxes", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
                Field<Button>(form, "buttonStep1Next").Enabled = true;
                Field<Button>(form, "buttonStep1Next").Focus();
                Field<Button>(form, "buttonStep1Next").PerformClick();
            });
            // The wizard moves on after the click, so the test polls until step 2's page is in the
            // tab control.
            WaitForPage(form, "tabPageStep2");
            Ui(() =>
            {
                Field<TextBox>(form, "textBoxPassword").Text = "secret";
                Field<Button>(form, "buttonNextStep2").Focus();
                Field<Button>(form, "buttonNextStep2").PerformClick();
            });
            WaitForPage(form, "tabPageStep3");
            Ui(() => Field<Button>(form, "buttonStartFirmwareDownload").PerformClick());
            // The completion line in the message log marks the end of the download, and only then
            // is the device's firmware compared.
            WaitFor(() => Ui(() => Field<RichTextBox>(form, "isduMessagesRichTextBox").Text).Contains("The new firmware is active."));
            Assert.Equal(image, _master.Ports[0].Device.Firmware);
            Assert.Null(failure);
            Ui(() => form.Close());
        }

        /// <summary>The device selected from the catalog, then the IO-Link button.</summary>
        private void OperateWithSampleDevice()
        {
            Connect();
            Ui(() =>
            {
                MainWindow.IoddCatalog.SelectedIODD = IoddTests.ParseSample();
                MainWindow.IoddCatalog.SelectedVariant = MainWindow.IoddCatalog.SelectedIODD.DeviceIdentity.DeviceVariantCollection.DeviceVariants.First();
                Port1.DeviceControlForm.SelectDevice(false);
                Field<Button>(Port1.DeviceControlForm, "buttonChangeStateP1").PerformClick();
            });
            // The state change happens after the click returns, so the port's InOperate flag is
            // polled.
            WaitFor(() => Ui(() => Port1.PortState.InOperate));
        }

        /// <summary>Clicks what opens the modal dialog and returns the dialog once it shows.</summary>
        private T Open<T>(Action click) where T : Form
        {
            // BeginInvoke returns at once, so the dialog's modal loop runs on the UI thread
            // without blocking this thread.
            _window.BeginInvoke(click);
            T form = null;
            // Only a visible instance counts, so a form that is created but not yet shown is
            // skipped.
            WaitFor(() => (form = Ui(() => Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible))) != null);
            return form;
        }

        private void WaitForPage(Form form, string page)
        {
            WaitFor(() => Ui(() => Field<TabControl>(form, "tabControlWizard").TabPages.Contains(Field<TabPage>(form, page))));
        }

        private static void Set(object form, string name, object value)
        {
            // Only instance non-public fields declared on the form's own type are found, and a
            // wrong name makes GetField return null.
            form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, value);
        }

        private static void WaitFor(Func<bool> condition)
        {
            // The loop makes at most 300 tries with 100 ms pauses, about 30 seconds in all. The
            // condition is then checked once more, so the assert fails only if it is still false.
            for (int i = 0; i < 300 && !condition(); i++)
            {
                Thread.Sleep(100);
            }
            Assert.True(condition());
        }
    }
}

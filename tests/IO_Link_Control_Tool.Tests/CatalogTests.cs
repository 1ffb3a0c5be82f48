/*
 * Tests the user's IODD catalog with the sample IODD of vendor 888, device 66051. The constructor
 * parses the sample, points the catalog at the test standards folder and makes sure the Devices
 * folder exists. It then checks and loads the catalog and deletes any sample entry left by an
 * earlier run, so each test starts without it. One test imports the file, shows that a refused
 * file clears IsImported, finds the device through the catalog dialog and deletes it again. The
 * other serves the sample through a local IoddFinder and downloads it.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using IODD_Catalog;
using SolvoTra.IODDCatalog;
using Xunit;

namespace IO_Link_Control_Tool.Tests
{
    /// <summary>
    /// The IODD catalog in the user's folder: import, search by device, download, delete.
    /// </summary>
    public class CatalogTests
    {
        private readonly Catalog _catalog = new Catalog();

        public CatalogTests()
        {
            IoddTests.ParseSample();
            Catalog.StandardsFolder = IoddTests.StandardsFolder;
            Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "SolvoTra GmbH", "IO-Link", "Devices"));
            _catalog.CheckCatalog();
            _catalog.LoadCatalog();
            Element sample = SampleElement();
            if (sample != null)
            {
                _catalog.DeleteFromCatalog(sample);
            }
        }

        private Element SampleElement()
        {
            // The ids are compared as strings; 66051 is 0x010203, the device id the master
            // simulator reports.
            return _catalog.Vendors.SelectMany(x => x.Elements).FirstOrDefault(x => x.VendorId == "888" && x.DeviceId == "66051");
        }

        private static bool Search()
        {
            using (IODDCatalog dialog = new IODDCatalog(IODDCatalog.Source.ControlTool))
            {
                dialog.InitializeCatalog();
                return dialog.SearchForDevice(888, 66051, "SIM-S1") && dialog.SelectedVariant.ProductId == "SIM-S1";
            }
        }

        [Fact]
        public void IoddImportedFoundByDeviceAndDeleted()
        {
            _catalog.ImportToCatalog(IoddTests.SampleIodd());
            Assert.True(_catalog.IsImported);
            // A refused file after it is not imported; its error box is closed as a user does.
            Task refused = Task.Run(() => _catalog.ImportToCatalog(IoddTests.DataFile("master_firmware.hex")));
            // Polls up to 100 times every 100 ms, about 10 s. ToArray copies the open forms before
            // the search, and BeginInvoke closes the box on its own thread.
            for (int i = 0; i < 100 && !refused.IsCompleted; i++)
            {
                Thread.Sleep(100);
                Form box = Application.OpenForms.Cast<Form>().ToArray().FirstOrDefault(x => x.GetType().Name == "MessageBoxForm" && x.IsHandleCreated && x.Visible);
                box?.BeginInvoke((Action)box.Close);
            }
            Assert.True(refused.IsCompleted);
            Assert.False(_catalog.IsImported);
            Element element = SampleElement();
            Assert.True(File.Exists(element.IoddPath));
            Assert.True(Search());

            _catalog.DeleteFromCatalog(element);
            Assert.Null(SampleElement());
            // Deleting also removes the element's DocumentInfo folder.
            Assert.False(Directory.Exists(element.DocumentInfo));
            Assert.False(Search());
        }

        [Fact]
        public void IoddDownloadedFromFinderAndUnknownDeviceNotFound()
        {
            string folder = Path.Combine(Path.GetTempPath(), "ioddfinder");
            Directory.CreateDirectory(Path.Combine(folder, "888_66051"));
            File.Copy(IoddTests.SampleIodd(), Path.Combine(folder, "888_66051", "SampleVendor-SampleSensor-20261201-IODD1.1.xml"), true);
            // Binding port 0 lets the system pick a free port; the listener is stopped so that the
            // finder can take that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            IoddFinder.Finder finder = new IoddFinder.Finder(folder);
            finder.Start(port);
            try
            {
                IODDDownloader.ArchiveAddress = string.Format("http://127.0.0.1:{0}/api/ioddarchive", port);
                Assert.True(IODDDownloader.Download(_catalog, "888", "66051"));
                Assert.NotNull(SampleElement());
                _catalog.DeleteFromCatalog(SampleElement());

                // Device 1 is not in the finder's folder, so the download throws a WebException
                // whose message holds the 404 status.
                WebException notFound = Assert.Throws<WebException>(() => IODDDownloader.Download(_catalog, "888", "1"));
                Assert.Contains("404", notFound.Message);
            }
            finally
            {
                finder.Stop();
            }
        }
    }
}

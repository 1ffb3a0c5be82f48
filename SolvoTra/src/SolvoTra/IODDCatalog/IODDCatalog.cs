/*
 * A Windows Forms dialog over a Catalog of vendors and their imported IODD elements.
 * InitializeCatalog creates the per-user device folder, checks and reloads the catalog, then fills
 * the tree; import, delete and download also change the catalog and refill the tree. Selecting a
 * tree node parses that element's IODD into _shownIODD and lists its variants, and selecting a
 * variant shows its symbol. The select button copies IODD, variant and symbol into the public
 * Selected properties and closes with OK, while SearchForDevice reaches the same selection by
 * vendor and device id without the user. Parse failures end on the status label instead of as
 * exceptions.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using SolvoTra.IODDCatalog;
using SolvoTra.IODDCatalog.Resources;
using SolvoTra.IOLink.IODD;
using SolvoTra.IOLink.IODD.Types;

namespace IODD_Catalog
{
    /// <summary>
    /// The IO-Link devices catalog: imports, downloads and deletes IODDs and selects the IODD
    /// and variant of a device.
    /// </summary>
    public partial class IODDCatalog : Form
    {
        /// <summary>
        /// The kind of caller that opens the catalog, kept in _source.
        /// </summary>
        public enum Source
        {
            ControlTool
        }

        /// <summary>
        /// The IODD checker programs for IODD 1.0.1 and 1.1 (index IODD_Version_t).
        /// </summary>
        public static string[] CheckersPaths = new string[2];

        /// <summary>
        /// The catalog the form shows and edits: its Vendors list feeds the tree, and import,
        /// delete and download all work on it.
        /// </summary>
        private readonly Catalog _catalog = new Catalog();
        private readonly Source _source;
        /// <summary>
        /// The IODD parsed for the tree node selected last, or null for a vendor node or an IODD
        /// that failed to parse; buttonSelect_Click refuses to select while it is null.
        /// </summary>
        private IOLinkDeviceDescription_t _shownIODD;

        /// <summary>
        /// Set only through Select; the Load handler resets it to null, so a dialog closed without
        /// selecting yields null.
        /// </summary>
        public IOLinkDeviceDescription_t SelectedIODD { get; set; }

        public DeviceVariant_t SelectedVariant { get; set; }

        /// <summary>
        /// A new Bitmap made from the variant's symbol image, or null when no image could be
        /// loaded.
        /// </summary>
        public Bitmap DeviceSymbol { get; set; }

        public IODDCatalog(Source source)
        {
            _source = source;
            InitializeComponent();
        }

        /// <summary>
        /// Creates the catalog folder, checks the catalog against its files and loads it.
        /// </summary>
        public void InitializeCatalog()
        {
            Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "SolvoTra GmbH", "IO-Link", "Devices"));
            // The vendor table and the catalog are checked against their files before anything is
            // loaded.
            _catalog.CheckVendorTable();
            _catalog.CheckCatalog();
            // Vendors is cleared so LoadCatalog starts from an empty list.
            _catalog.Vendors.Clear();
            _catalog.LoadCatalog();
            FillCatalogTree();
        }

        /// <summary>
        /// Selects the IODD of the device and the variant of the product id (or its first
        /// variant); false when the catalog has no IODD of the device.
        /// </summary>
        public bool SearchForDevice(ushort vendorId, uint deviceId, string productId)
        {
            // Ids are compared as decimal strings, so vendor 310 matches an element whose VendorId
            // is "310". An element whose IODD fails to parse is skipped, leaving its error on the
            // status label, and the search goes on; the first one that parses wins.
            foreach (Vendor vendor in _catalog.Vendors)
            {
                foreach (Element element in vendor.Elements)
                {
                    if (element.VendorId == vendorId.ToString() && element.DeviceId == deviceId.ToString())
                    {
                        IOLinkDeviceDescription_t iodd = ParseIODD(element);
                        if (iodd != null)
                        {
                            DeviceVariant_t variant = iodd.DeviceIdentity.DeviceVariantCollection.DeviceVariants.FirstOrDefault(x => x.ProductId == productId);
                            // When no variant has the product id, the first variant is taken
                            // instead.
                            Select(iodd, variant ?? iodd.DeviceIdentity.DeviceVariantCollection.DeviceVariants.First(), element);
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        private void IODDCatalog_Load(object sender, EventArgs e)
        {
            // Clearing the result here means a reopened dialog that is cancelled does not hand
            // back an earlier selection.
            SelectedIODD = null;
            SelectedVariant = null;
            DeviceSymbol = null;
            // The download boxes start from the device the downloader was preselected for.
            textBoxVendorId.Text = IODDDownloader.PreselectedVendorId.ToString();
            textBoxDeviceId.Text = IODDDownloader.PreselectedDeviceId.ToString();
            labelStatus.Text = string.Empty;
            FillCatalogTree();
        }

        private void FillCatalogTree()
        {
            treeViewCatalog.Nodes.Clear();
            foreach (Vendor vendor in _catalog.Vendors)
            {
                // Vendor nodes read like "Name (310)" and carry no Tag; each element node holds
                // its Element in Tag, which the select, delete and variant handlers read back.
                TreeNode vendorNode = treeViewCatalog.Nodes.Add(string.Format("{0} ({1})", vendor.VendorName, vendor.VendorId));
                foreach (Element element in vendor.Elements)
                {
                    vendorNode.Nodes.Add(new TreeNode(element.GetName()) { Tag = element });
                }
            }
            treeViewCatalog.ExpandAll();
            // Rebuilding the tree drops its selection, so the variant list and symbol are cleared
            // to match.
            listBoxVariants.Items.Clear();
            pictureBoxSymbol.Image = null;
        }

        private IOLinkDeviceDescription_t ParseIODD(Element element)
        {
            string errorMessage = string.Empty;
            try
            {
                // The standard definitions are parsed once, on the first IODD parse, from the
                // catalog's standards folder: the 1.1 and 1.0.1 definitions and the 1.1 unit
                // definitions.
                if (!IODDHandler_t.IsStandardDefinitionsLoaded())
                {
                    IODDHandler_t.ParseStandardDefinition(Path.Combine(Catalog.StandardsFolder, "IODD-StandardDefinitions1.1.xml"), Path.Combine(Catalog.StandardsFolder, "IODD-StandardDefinitions1.0.1.xml"), Path.Combine(Catalog.StandardsFolder, "IODD-StandardUnitDefinitions1.1.xml"));
                }
                // A null result keeps the parser's message and an exception keeps its own; both
                // reach the status label below and give null.
                IOLinkDeviceDescription_t iodd = IODDHandler_t.Parse(element.IoddPath, out errorMessage);
                if (iodd != null)
                {
                    return iodd;
                }
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
            }
            labelStatus.Text = string.Format(TextResource.cantParseIODDErrorString, " ", errorMessage);
            return null;
        }

        private void Select(IOLinkDeviceDescription_t iodd, DeviceVariant_t variant, Element element)
        {
            SelectedIODD = iodd;
            SelectedVariant = variant;
            // The symbol path is the element's DocumentInfo combined with the variant's
            // DeviceSymbol; a variant with no symbol combines with an empty string.
            Image symbol = SolvoTra.IODDCatalog.Classes.Helper.LoadImageFromFile(Path.Combine(element.DocumentInfo, variant.DeviceSymbol ?? string.Empty));
            DeviceSymbol = (symbol != null) ? new Bitmap(symbol) : null;
        }

        private void treeViewCatalog_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Cleared first, so a vendor node or an IODD that fails to parse leaves an empty list
            // and no symbol.
            listBoxVariants.Items.Clear();
            pictureBoxSymbol.Image = null;
            Element element = e.Node.Tag as Element;
            _shownIODD = (element != null) ? ParseIODD(element) : null;
            if (_shownIODD != null)
            {
                foreach (DeviceVariant_t variant in _shownIODD.DeviceIdentity.DeviceVariantCollection.DeviceVariants)
                {
                    listBoxVariants.Items.Add(new VariantItem(variant));
                }
                // Setting index 0 raises listBoxVariants_SelectedIndexChanged, which shows the
                // first variant's symbol.
                listBoxVariants.SelectedIndex = 0;
            }
        }

        private void listBoxVariants_SelectedIndexChanged(object sender, EventArgs e)
        {
            Element element = (treeViewCatalog.SelectedNode != null) ? treeViewCatalog.SelectedNode.Tag as Element : null;
            VariantItem item = listBoxVariants.SelectedItem as VariantItem;
            // The symbol is reloaded from the selected node's element each time the variant
            // changes; either missing gives no image.
            pictureBoxSymbol.Image = (element != null && item != null) ? SolvoTra.IODDCatalog.Classes.Helper.LoadImageFromFile(Path.Combine(element.DocumentInfo, item.Variant.DeviceSymbol ?? string.Empty)) : null;
        }

        private void buttonSelect_Click(object sender, EventArgs e)
        {
            Element element = (treeViewCatalog.SelectedNode != null) ? treeViewCatalog.SelectedNode.Tag as Element : null;
            VariantItem item = listBoxVariants.SelectedItem as VariantItem;
            // Selecting needs all three: a parsed IODD, an element node and a chosen variant.
            if (_shownIODD == null || element == null || item == null)
            {
                MessageBox.Show(TextResource.noIODDselectedErrorString, TextResource.generalErrorString, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Select(_shownIODD, item.Variant, element);
            // Setting DialogResult on the modal form closes it with OK.
            DialogResult = DialogResult.OK;
        }

        private void buttonImport_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "IODD (*.xml)|*.xml", Title = buttonImport.Text })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    labelStatus.Text = TextResource.importingString;
                    _catalog.ImportToCatalog(dialog.FileName);
                    // IsImported reports on this import; the tree is refilled whether it succeeded
                    // or not.
                    labelStatus.Text = _catalog.IsImported ? TextResource.fileImportedToIOLinkDevicesCatalogString : TextResource.fileNotImportedToIOLinkDevicesCatalogString;
                    FillCatalogTree();
                }
            }
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            Element element = (treeViewCatalog.SelectedNode != null) ? treeViewCatalog.SelectedNode.Tag as Element : null;
            if (element != null)
            {
                _catalog.DeleteFromCatalog(element);
                FillCatalogTree();
            }
        }

        private void buttonDownload_Click(object sender, EventArgs e)
        {
            ushort vendorId;
            uint deviceId;
            // Vendor ids are 16-bit, so anything outside 0 to 65535 fails the parse.
            if (!ushort.TryParse(textBoxVendorId.Text, out vendorId))
            {
                MessageBox.Show(TextResource.vendorIDMustBeRange0to65535String, TextResource.generalErrorString, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Device ids are 24-bit: a uint parse followed by a check against 0xFFFFFF (16777215),
            // so 16777216 is rejected.
            if (!uint.TryParse(textBoxDeviceId.Text, out deviceId) || deviceId > 0xFFFFFF)
            {
                MessageBox.Show(TextResource.vendorIDMustBeRange0to16777215String, TextResource.generalErrorString, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            labelStatus.Text = TextResource.threadDownloadingString;
            // The button stays disabled until the UI-thread callback below re-enables it, so only
            // one download runs from here at a time.
            buttonDownload.Enabled = false;
            // The download runs on a pool thread so the form stays responsive; the ids go in as
            // decimal strings.
            Task.Factory.StartNew(() =>
            {
                string status;
                try
                {
                    status = IODDDownloader.Download(_catalog, vendorId.ToString(), deviceId.ToString()) ? TextResource.threadFileDownloadedString : TextResource.fileNotImportedToIOLinkDevicesCatalogString;
                }
                catch (Exception ex)
                {
                    // Line breaks in the message become spaces so it fits the one-line status
                    // label.
                    status = ex.Message.Replace("\n", " ");
                }
                // BeginInvoke runs the update on the UI thread, since controls must not be touched
                // from the pool thread; the tree is refilled to show any imported IODD.
                BeginInvoke(new Action(() =>
                {
                    labelStatus.Text = status;
                    buttonDownload.Enabled = true;
                    FillCatalogTree();
                }));
            });
        }

        /// <summary>
        /// A variant as the list shows it.
        /// </summary>
        private sealed class VariantItem
        {
            public DeviceVariant_t Variant { get; private set; }

            public VariantItem(DeviceVariant_t variant)
            {
                Variant = variant;
            }

            public override string ToString()
            {
                // Gives "Name (product id)", or the product id alone when the variant has no name.
                return (Variant.Name != null) ? string.Format("{0} ({1})", Variant.Name.Value, Variant.ProductId) : Variant.ProductId;
            }
        }
    }
}

/*
 * Keeps a local catalog of IO-Link device description (IODD) files. The catalog has a devices.xml
 * index in the user's Documents folder and one folder per imported description, which holds the
 * XML file and the images it references. Index entries are read into Element objects and grouped
 * by numeric vendor id into Vendor objects in Vendors; SaveCatalog rebuilds the index from that
 * list. The methods depend on shared state: the CheckCatalog checks and LoadCatalog load
 * CatalogDocument, CheckVendorTable fills the vendor table that name lookups use, and import and
 * delete both rewrite the index. Vendor names come from a cache, then the vendor table, then by
 * parsing the description, with the standard definitions loaded through IODDHandler_t before any
 * parse.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Diagnostics;
using SolvoTra.IOLink.IODD;
using SolvoTra.IOLink.IODD.Helper;
using IODD_Catalog;
using SolvoTra.IOLink.IODD.Types;

namespace SolvoTra.IODDCatalog
{
    /// <summary>
    /// Most failures are reported to the user with a message box and then swallowed, so callers
    /// learn of them only through return values or IsImported.
    /// </summary>
    public class Catalog
    {
        #region Public members

        #region Attributes

        /// <summary>
        /// Flags can be combined: Checked runs the external checker once, ValidCrc runs it again
        /// with a -crc argument, and setting both runs it twice in that order.
        /// </summary>
        [Flags]
        public enum IoddImportValidation
        {
            None = 0,
            Checked = 1,
            ValidCrc = 2
        }

        /// <summary>
        /// Each Vendor here has a distinct VendorId, because AddVendor checks for duplicates;
        /// AddElement creates vendors on demand and DeleteElement removes a vendor once it has no
        /// elements left.
        /// </summary>
        private List<Vendor> _vendors;
        /// <summary>
        /// Written by ImportToCatalog once parsing succeeds, before the duplicate prompt, so it
        /// also holds the element when the user declines the import.
        /// </summary>
        private Element _lastElement;

        /// <summary>
        /// Stays null until CheckVendorTable succeeds, and is reset to null when it fails; while it
        /// is null, GetVendorNameById can answer only from the cache.
        /// </summary>
        private XmlDocument vendorTable;
        private XmlDocument _catalogDocument;

        /// <summary>
        /// Reset to false at the start of every import and set to true only after the duplicate
        /// check passes, so every early return leaves it false.
        /// </summary>
        private bool _isImported;

        /// <summary>
        /// Cache from vendor id text to vendor name. LoadCatalog and AddElement add to it, it is
        /// consulted first by GetVendorNameById, and nothing shown here ever clears it.
        /// </summary>
        private Dictionary<string, string> vendorDictionary;

        private IoddImportValidation ioddValidation;

        /// <summary>
        /// Per-user location of devices.xml; each imported description gets a subfolder here named
        /// after its file name without the extension.
        /// </summary>
        private readonly string catalogFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                                                    "SolvoTra GmbH",
                                                    "IO-Link",
                                                    "Devices");

        /// <summary>
        /// Machine-wide folder where CheckVendorTable looks for VendorTable.xml.
        /// </summary>
        private readonly string vendorFolder =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                                          "SolvoTra GmbH",
                                          "IO-Link",
                                          "Vendors");

        /// <summary>
        /// Public and static, so it is shared by all instances; it is read only when the standard
        /// definitions are not yet loaded, so a change after the first load does not reload them.
        /// </summary>
        public static string StandardsFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                                                            "SolvoTra GmbH",
                                                            "IO-Link",
                                                            "Standards");

        #endregion

        #region Properties

        /// <summary>
        /// The setter replaces the whole list; every private helper reads the vendors through this
        /// property.
        /// </summary>
        public List<Vendor> Vendors
        {
            get { return _vendors; }
            set { _vendors = value; }
        }

        /// <summary>
        /// Replaced by each check and by LoadCatalog. SaveCatalog needs it to have a root element,
        /// which a freshly constructed empty document does not have.
        /// </summary>
        public XmlDocument CatalogDocument
        {
            get { return _catalogDocument; }
            set { _catalogDocument = value; }
        }

        public Element LastElement
        {
            get { return _lastElement; }
        }

        public bool IsImported
        {
            get
            {
                return _isImported;
            }
        }

        public IoddImportValidation IoddValidation
        {
            get { return ioddValidation; }
            set { ioddValidation = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The catalog starts empty, and CatalogDocument has no root element until one of the
        /// checks or LoadCatalog loads devices.xml; validation is off by default.
        /// </summary>
        public Catalog()
        {
            _vendors = new List<Vendor>();
            _catalogDocument = new XmlDocument();
            vendorDictionary = new Dictionary<string, string>();
            ioddValidation = IoddImportValidation.None;
        }

        /// <summary>
        /// The &amp;&amp; stops at the first failing check, so later checks are skipped. The order
        /// matters: the first check creates devices.xml when it is missing, and
        /// CheckElementFolderValidity relies on the document loaded by the two checks before it.
        /// </summary>
        public bool CheckCatalog()
        {
            return (CheckElementVendorId()
                && CheckElementDeviceId()
                && CheckElementFolderValidity()
                );
        }

        /// <summary>
        /// Any load failure, such as a missing file, is turned into false and a null table, so
        /// vendor names then come only from the cache or from parsing the description files.
        /// </summary>
        public bool CheckVendorTable()
        {
            try
            {
                vendorTable = XmlHelper.LoadXml(string.Format("{0}\\VendorTable.xml", vendorFolder));
            }
            catch (Exception)
            {
                vendorTable = null;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Fills Vendors from devices.xml, one Element per child of the root, and resolves a vendor
        /// name the first time each vendor id appears.
        /// </summary>
        public void LoadCatalog()
        {
            try
            {
                CatalogDocument = XmlHelper.LoadXml(catalogFolder + "\\devices.xml");
            }
            catch (Exception)
            {
                MessageBox.Show(Resources.TextResource.invalidCatalog, Resources.TextResource.generalWarningString, MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                // On a load failure the existing Vendors list is left unchanged.
                return;
            }
            foreach (XmlNode xmlNode in CatalogDocument.DocumentElement.ChildNodes)
            {
                Element element;
                try
                {
                    element = new Element(xmlNode);

                    // Only the first element of each vendor id goes through name resolution; later
                    // elements with the same id keep the vendor name read from their own node.
                    if (!vendorDictionary.ContainsKey(element.VendorId))
                    {
                        string vendorName = GetVendorNameById(element.VendorId);
                        // An empty result means neither the cache nor the vendor table knows this
                        // id, so the name is read from the element's own description file instead.
                        if (!vendorName.Equals(string.Empty))
                        {
                            element.VendorName = vendorName;
                            vendorDictionary.Add(element.VendorId, vendorName);
                        }
                        else
                        {
                            // The three standard definition files are loaded once for the process,
                            // and this happens before any description is parsed.
                            if (!IODDHandler_t.IsStandardDefinitionsLoaded())
                            {
                                IODDHandler_t.ParseStandardDefinition(StandardsFolder + "//IODD-StandardDefinitions1.1.xml", StandardsFolder + "//IODD-StandardDefinitions1.0.1.xml", StandardsFolder + "//IODD-StandardUnitDefinitions1.1.xml");
                            }
                            string errorInfo;
                            try
                            {
                                vendorName = IODDHandler_t.ParseVendorName(element.IoddPath, out errorInfo);
                            }
                            catch
                            {
                                // A parse failure is treated like an unknown name and does not
                                // drop the element.
                                vendorName = null;
                            }
                            // When no name is found, nothing is cached, so the next element with
                            // this vendor id will try the lookup again.
                            if (vendorName != null)
                            {
                                element.VendorName = vendorName;
                                vendorDictionary.Add(element.VendorId, element.VendorName);
                            }
                        }

                    }
                }
                catch (Exception)
                {
                    // A node that cannot be turned into an Element, or whose name lookup throws,
                    // is skipped, and the load continues with the next node.
                    continue;
                }

                // AddElement ignores elements already present under the same vendor, so calling
                // LoadCatalog again does not duplicate entries.
                AddElement(element);
            }
        }

        /// <summary>
        /// Optionally runs the external checker, parses the description, asks before replacing an
        /// existing entry, copies the file and its images into a fresh catalog subfolder, and then
        /// saves the index. The checker's exit code only chooses which message is shown; it does
        /// not stop the import.
        /// </summary>
        public void ImportToCatalog(string ioddPath)
        {
            _isImported = false;
            #region checking
            if (ioddValidation != IoddImportValidation.None)
            {
                if (ioddValidation.HasFlag(IoddImportValidation.Checked))
                {
                    Process checkingProcess = new Process();
                    ProcessStartInfo checkingProcessInfo = new ProcessStartInfo();
                    // The checker is chosen by file-name suffix: CheckersPaths[0] for names ending
                    // in 1.0.1.xml and CheckersPaths[1] for names ending in 1.1.xml. A missing
                    // checker executable ends the whole import with a message.
                    if (ioddPath.EndsWith("1.0.1.xml"))
                    {
                        checkingProcessInfo.FileName = IODD_Catalog.IODDCatalog.CheckersPaths[0];

                        if (!File.Exists(IODD_Catalog.IODDCatalog.CheckersPaths[0]))
                        {
                            MessageBox.Show(Resources.TextResource.threadCheckingValidityString);
                            return;
                        }

                    }
                    else if (ioddPath.EndsWith("1.1.xml"))
                    {
                        checkingProcessInfo.FileName = IODD_Catalog.IODDCatalog.CheckersPaths[1];
                        if (!File.Exists(IODD_Catalog.IODDCatalog.CheckersPaths[1]))
                        {
                            MessageBox.Show(Resources.TextResource.threadCheckingValidityString);
                            return;
                        }
                    }
                    // The path is quoted so that folders with spaces reach the checker as a single
                    // argument.
                    checkingProcessInfo.Arguments = "\"" + ioddPath + "\"";

                    checkingProcessInfo.UseShellExecute = false;
                    checkingProcessInfo.RedirectStandardInput = true;
                    checkingProcessInfo.RedirectStandardOutput = true;
                    checkingProcessInfo.CreateNoWindow = true;
                    checkingProcess.StartInfo = checkingProcessInfo;
                    checkingProcess.Start();
                    // Standard output is redirected, so it is read to the end before waiting;
                    // otherwise a checker that fills the pipe buffer could block and WaitForExit
                    // would never return.
                    checkingProcess.StandardOutput.ReadToEnd();
                    checkingProcess.WaitForExit();
                    int exitCode = checkingProcess.ExitCode;
                    // Codes 0, 1, 2, 3, 5, 6 and 7 each show their own message, with 0 as the only
                    // success; code 4 and any other code show nothing.
                    switch (exitCode)
                    {
                        case 0: MessageBox.Show(Resources.TextResource.ioddValidString, Resources.TextResource.resultString, MessageBoxButtons.OK, MessageBoxIcon.Information); break;
                        case 1: MessageBox.Show(Resources.TextResource.checkingErrorString, Resources.TextResource.resultString, MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                        case 2: MessageBox.Show(Resources.TextResource.validationErrorString, Resources.TextResource.resultString, MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                        case 3: MessageBox.Show(Resources.TextResource.notWellFormedErrorString, Resources.TextResource.resultString, MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                        case 5: MessageBox.Show(Resources.TextResource.commandLineErrorString, Resources.TextResource.resultString, MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                        case 6: MessageBox.Show(Resources.TextResource.accessDeniedErrorString, Resources.TextResource.resultString, MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                        case 7: MessageBox.Show(Resources.TextResource.stampIsntValidErrorString, Resources.TextResource.resultString, MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                    }
                }
                if (ioddValidation.HasFlag(IoddImportValidation.ValidCrc))
                {
                    Process checkingProcess = new Process();
                    ProcessStartInfo checkingProcessInfo = new ProcessStartInfo();
                    if (ioddPath.EndsWith("1.0.1.xml"))
                    {
                        checkingProcessInfo.FileName = IODD_Catalog.IODDCatalog.CheckersPaths[0];

                        if (!File.Exists(IODD_Catalog.IODDCatalog.CheckersPaths[0]))
                        {
                            MessageBox.Show(Resources.TextResource.threadCheckingValidityString);
                            return;
                        }
                    }
                    else if (ioddPath.EndsWith("1.1.xml"))
                    {
                        checkingProcessInfo.FileName = IODD_Catalog.IODDCatalog.CheckersPaths[1];
                        if (!File.Exists(IODD_Catalog.IODDCatalog.CheckersPaths[1]))
                        {
                            MessageBox.Show(Resources.TextResource.threadCheckingValidityString);
                            return;
                        }
                    }
                    checkingProcessInfo.Arguments = "\"" + ioddPath + "\"";
                    // Same run as above, with -crc added after the quoted path; the exit codes are
                    // mapped to messages in the same way.
                    checkingProcessInfo.Arguments += " -crc";

                    checkingProcessInfo.UseShellExecute = false;
                    checkingProcessInfo.RedirectStandardInput = true;
                    checkingProcessInfo.RedirectStandardOutput = true;
                    checkingProcessInfo.CreateNoWindow = true;
                    checkingProcess.StartInfo = checkingProcessInfo;
                    checkingProcess.Start();
                    checkingProcess.StandardOutput.ReadToEnd();
                    checkingProcess.WaitForExit();
                    int exitCode = checkingProcess.ExitCode;
                    switch (exitCode)
                    {
                        case 0: MessageBox.Show(Resources.TextResource.ioddValidString, Resources.TextResource.resultString, MessageBoxButtons.OK, MessageBoxIcon.Information); break;
                        case 1: MessageBox.Show(Resources.TextResource.checkingErrorString, Resources.TextResource.resultString, MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                        case 2: MessageBox.Show(Resources.TextResource.validationErrorString, Resources.TextResource.resultString, MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                        case 3: MessageBox.Show(Resources.TextResource.notWellFormedErrorString, Resources.TextResource.resultString, MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                        case 5: MessageBox.Show(Resources.TextResource.commandLineErrorString, Resources.TextResource.resultString, MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                        case 6: MessageBox.Show(Resources.TextResource.accessDeniedErrorString, Resources.TextResource.resultString, MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                        case 7: MessageBox.Show(Resources.TextResource.stampIsntValidErrorString, Resources.TextResource.resultString, MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                    }
                }
            }
            #endregion

            #region parsing iodd
            string errorInfo = string.Empty;
            IOLinkDeviceDescription_t deviceDescription = null;

            if (!IODDHandler_t.IsStandardDefinitionsLoaded())
            {
                IODDHandler_t.ParseStandardDefinition(StandardsFolder + "//IODD-StandardDefinitions1.1.xml", StandardsFolder + "//IODD-StandardDefinitions1.0.1.xml", StandardsFolder + "//IODD-StandardUnitDefinitions1.1.xml");
            }
            try
            {
                // An exception here is shown with its message and ends the import; a null result
                // without an exception is handled below using errorInfo.
                deviceDescription = IODDHandler_t.Parse(ioddPath, out errorInfo);
            }
            catch (Exception e)
            {
                MessageBox.Show(string.Format(Resources.TextResource.cantParseIODDErrorString, Environment.NewLine, e.Message), Resources.TextResource.generalErrorString);
                return;
            }

            if (deviceDescription == null)
            {
                MessageBox.Show(errorInfo, Resources.TextResource.generalErrorString, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // For example, C:\In\Sensor-IODD1.1.xml gives documentName Sensor-IODD1.1 and the
            // folder catalogFolder\Sensor-IODD1.1, so importing a file with the same name again
            // reuses that folder.
            string documentName = Path.GetFileNameWithoutExtension(ioddPath);
            string newDeviceIoddPath = string.Format("{0}\\{1}", catalogFolder, documentName);

            uint vendorId = deviceDescription.DeviceBasicInfo.VendorId;
            string vndId = vendorId.ToString();
            string vendorName = deviceDescription.DeviceBasicInfo.VendorName.ToString();
            uint devId = deviceDescription.DeviceBasicInfo.DeviceId;
            string deviceId = devId.ToString();
            string typeId = documentName;
            // The stored path points at the copy made below, not at the source file, so the
            // catalog does not depend on the import folder staying in place.
            string ioddPath1 = string.Format("{0}\\{1}.xml", newDeviceIoddPath, documentName);
            // DocumentInfo holds the element's folder; DeleteElement clears and removes this
            // folder.
            string documentInfo = newDeviceIoddPath;
            string version = deviceDescription.Stamp.Version;
            Element element = new Element(vndId, vendorName, deviceId, typeId, ioddPath1, documentInfo, version);
            _lastElement = element;
            // A duplicate is an element with the same name under the same numeric vendor id. If
            // the user confirms, the files are overwritten, but AddElement will not add a second
            // entry.
            if (ElementExistsInList(element))
            {
                DialogResult dialogResult = MessageBox.Show(Resources.TextResource.ioddAlreadyExistsInCatalogString, Resources.TextResource.generalWarningString, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.No)
                {
                    _isImported = false;
                    return;
                }
            }
            _isImported = true;

            // The folder is emptied first so that images from an earlier import of the same file
            // name do not remain.
            if (Directory.Exists(newDeviceIoddPath))
            {
                ClearDirectory(newDeviceIoddPath);
            }
            else
            {
                Directory.CreateDirectory(newDeviceIoddPath);
            }

            // Every image named in the description is expected next to the description file and is
            // copied flat into the device folder under the same name.
            string pathToDirectory = Path.GetDirectoryName(ioddPath);
            string deviceLogoName = deviceDescription.DeviceBasicInfo.VendorLogo;
            try
            {
                // The description is copied under its original name with overwrite enabled; this
                // target equals ioddPath1.
                File.Copy(ioddPath, string.Format("{0}\\{1}.xml", newDeviceIoddPath, documentName), true);
                if (!string.IsNullOrEmpty(deviceLogoName))
                    File.Copy(string.Format("{0}\\{1}", pathToDirectory, deviceLogoName),
                    string.Format("{0}\\{1}", newDeviceIoddPath, deviceLogoName), true);
                foreach (DeviceVariant_t deviceVariant in deviceDescription.DeviceIdentity.DeviceVariantCollection.DeviceVariants)
                {
                    string deviceIconName = deviceVariant.DeviceIcon;
                    string deviceSymbolName = deviceVariant.DeviceSymbol;
                    // Each variant's connection symbol comes from the first physical-layer
                    // connection whose ProductRefs contain the variant's ProductId; if no
                    // connection matches, no connection image is copied.
                    Connection_t deviceConnection = deviceDescription.CommNetworkProfile.TransportLayers.PhysicalLayer.
                        Connections.Find(x => x.ProductRefs.Contains(deviceVariant.ProductId));
                    string deviceConnectionName = deviceConnection != null ? deviceConnection.ConnectionSymbol : string.Empty;

                    if (!string.IsNullOrEmpty(deviceIconName))
                        File.Copy(string.Format("{0}\\{1}", pathToDirectory, deviceIconName),
                        string.Format("{0}\\{1}", newDeviceIoddPath, deviceIconName), true);
                    if (!string.IsNullOrEmpty(deviceSymbolName))
                        File.Copy(string.Format("{0}\\{1}", pathToDirectory, deviceSymbolName),
                        string.Format("{0}\\{1}", newDeviceIoddPath, deviceSymbolName), true);
                    if (!string.IsNullOrEmpty(deviceConnectionName))
                        File.Copy(string.Format("{0}\\{1}", pathToDirectory, deviceConnectionName),
                        string.Format("{0}\\{1}", newDeviceIoddPath, deviceConnectionName), true);
                }
            }
            catch (Exception e)
            {
                // Any failed copy, including a missing image file, clears IsImported and returns
                // before the element is added and before the index is saved; files already copied
                // stay in the folder.
                MessageBox.Show(string.Format(Resources.TextResource.fileCopyFailedString, Environment.NewLine, e.Message), Resources.TextResource.generalErrorString, MessageBoxButtons.OK, MessageBoxIcon.Error);
                _isImported = false;
                return;
            }
            // The element goes into Vendors before the extra files are copied, and the index is
            // written only at the end.
            AddElement(element);
            DirectoryInfo directoryInfo = new DirectoryInfo(Path.GetDirectoryName(ioddPath));
            foreach (FileInfo file in directoryInfo.GetFiles())
            {
                // Also copies companion files whose names contain the document name followed by a
                // dash. For example, Sensor-IODD1.1-pic.png is copied for Sensor-IODD1.1.xml,
                // while the description itself does not match because it has no dash after the
                // name. These copies are outside the try, so a failure here throws to the caller.
                if (file.Name.Contains(Path.GetFileNameWithoutExtension(ioddPath) + "-"))
                {
                    File.Copy(String.Format("{0}\\{1}", Path.GetDirectoryName(ioddPath), file.Name),
                        String.Format("{0}\\{1}", newDeviceIoddPath, file.Name), true);
                }
            }
            SaveCatalog();
            #endregion
        }

        /// <summary>
        /// The folder is removed first and the index is rewritten from the updated Vendors
        /// afterwards.
        /// </summary>
        public void DeleteFromCatalog(Element element)
        {
            DeleteElement(element);
            SaveCatalog();
        }

        /// <summary>
        /// Removes devices.xml and every device folder on disk but leaves Vendors and
        /// CatalogDocument in memory unchanged.
        /// </summary>
        public void DeleteCatalog()
        {
            ClearDirectory(catalogFolder);
        }

        public void SaveCatalog()
        {
            // The whole index is rebuilt from Vendors, so entries that exist only in the XML and
            // not in memory are lost; this needs a loaded document with a root element.
            CatalogDocument.DocumentElement.RemoveAll();
            foreach (Vendor vendor in Vendors)
            {
                foreach (var element in vendor.Elements)
                {
                    // The vendor's element list is typed more loosely than Element, hence the cast
                    // before serializing.
                    XmlNode xmlNode = ((Element)element).ToXmlNode(CatalogDocument);
                    CatalogDocument.DocumentElement.AppendChild(xmlNode);
                }
            }
            try
            {
                // When the catalog folder does not exist, nothing is written and no message is
                // shown.
                if (Directory.Exists(catalogFolder))
                {
                    CatalogDocument.Save(catalogFolder + "\\devices.xml");
                }
            }
            catch
            {
                MessageBox.Show(string.Format(Resources.TextResource.cantCreateDeviceXmlFileToTheDirectoryErrorString, catalogFolder), Resources.TextResource.generalErrorString, MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }
        #endregion

        #endregion

        #region Internal/Private members

        #region Methods

        private const string AttributeVendorId = "vendorId";

        private const string AttributeDeviceId = "deviceId";

        private const string VendorNodeName = "Manufacturer";

        /// <summary>
        /// Matches the root element name that the checks write when they create an empty
        /// devices.xml.
        /// </summary>
        private const string NodeName = "IODDs";

        /// <summary>
        /// Repairs the vendorId attribute of every index entry. A blank id is filled in from the
        /// parsed description, and an id that is not a 32-bit integer removes the entry. For
        /// example, "310" is kept, "abc" is removed, and "" is filled from the file. Returns false
        /// on the first entry that cannot be read or parsed, leaving the entries after it
        /// unchecked.
        /// </summary>
        private bool CheckElementVendorId()
        {
            try
            {
                // File.CreateText does not create folders, so a missing catalog folder fails here
                // and produces the message and false below.
                if (!File.Exists(catalogFolder + "\\devices.xml"))
                {
                    using (StreamWriter writer = File.CreateText(catalogFolder + "\\devices.xml"))
                    {
                        writer.WriteLine("<IODDs>");
                        writer.WriteLine("</IODDs>");
                    }
                }
                CatalogDocument = XmlHelper.LoadXml(catalogFolder + "\\devices.xml");
            }
            catch (Exception e)
            {
                MessageBox.Show(Resources.TextResource.somethingWrongCantCreateOrReadTheFileErrorString + catalogFolder + "\\devices.xml\n Message: " + e.Message
                    , Resources.TextResource.generalErrorString, MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return false;
            }
            // The children are copied to a list first because entries may be removed inside the
            // loop, which would break enumeration of the live ChildNodes collection.
            foreach (XmlNode xmlNode in CatalogDocument.DocumentElement.ChildNodes.Cast<XmlNode>().ToList())
            {
                Element element;
                try
                {
                    // A single unreadable entry stops the whole check, and CheckCatalog stops with
                    // it.
                    element = new Element(xmlNode);
                }
                catch (Exception)
                {
                    MessageBox.Show(Resources.TextResource.invalidElementInTheCatalogErrorString, Resources.TextResource.generalErrorString,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (string.IsNullOrWhiteSpace(element.VendorId))
                {
                    string errorInfo = string.Empty;
                    // Loads the standard definitions before the first parse, as LoadCatalog does.
                    if (!IODDHandler_t.IsStandardDefinitionsLoaded())
                    {
                        IODDHandler_t.ParseStandardDefinition(StandardsFolder + "//IODD-StandardDefinitions1.1.xml", StandardsFolder + "//IODD-StandardDefinitions1.0.1.xml", StandardsFolder + "//IODD-StandardUnitDefinitions1.1.xml");
                    }
                    IOLinkDeviceDescription_t deviceDescription;
                    try
                    {
                        deviceDescription = IODDHandler_t.Parse(element.IoddPath, out errorInfo);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(errorInfo, Resources.TextResource.generalErrorString, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    // The repaired attribute is written to the node and saved at once, so a later
                    // failure does not lose fixes already made.
                    xmlNode.Attributes.Append(XmlHelper.CreateXmlAttribute(CatalogDocument, AttributeVendorId, deviceDescription.DeviceBasicInfo.VendorId.ToString()));
                    CatalogDocument.Save(catalogFolder + "\\devices.xml");
                }
                else
                {
                    int tmpInt;
                    if (!Int32.TryParse(element.VendorId, out tmpInt))
                    {
                        // Removing the node only drops it from the index; the device folder on
                        // disk is left untouched.
                        CatalogDocument.DocumentElement.RemoveChild(xmlNode);
                        CatalogDocument.Save(catalogFolder + "\\devices.xml");
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Same repair as CheckElementVendorId, applied to the deviceId attribute: a blank id is
        /// filled from the description and a non-integer id removes the entry. It reloads
        /// devices.xml, so it sees the changes the vendor check saved.
        /// </summary>
        private bool CheckElementDeviceId()
        {
            try
            {
                if (!File.Exists(catalogFolder + "\\devices.xml"))
                {
                    using (StreamWriter writer = File.CreateText(catalogFolder + "\\devices.xml"))
                    {
                        writer.WriteLine("<IODDs>");
                        writer.WriteLine("</IODDs>");
                    }
                }
                CatalogDocument = XmlHelper.LoadXml(catalogFolder + "\\devices.xml");
            }
            catch (Exception e)
            {
                MessageBox.Show(Resources.TextResource.somethingWrongCantCreateOrReadTheFileErrorString + catalogFolder + "\\devices.xml\n Message: " + e.Message
                    , Resources.TextResource.generalErrorString, MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return false;
            }
            foreach (XmlNode xmlNode in CatalogDocument.DocumentElement.ChildNodes.Cast<XmlNode>().ToList())
            {
                Element element;
                try
                {
                    element = new Element(xmlNode);
                }
                catch (Exception)
                {
                    MessageBox.Show(Resources.TextResource.invalidElementInTheCatalogErrorString, Resources.TextResource.generalErrorString,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (string.IsNullOrWhiteSpace(element.DeviceId))
                {
                    string errorInfo = string.Empty;
                    if (!IODDHandler_t.IsStandardDefinitionsLoaded())
                    {
                        IODDHandler_t.ParseStandardDefinition(StandardsFolder + "//IODD-StandardDefinitions1.1.xml", StandardsFolder + "//IODD-StandardDefinitions1.0.1.xml", StandardsFolder + "//IODD-StandardUnitDefinitions1.1.xml");
                    }
                    IOLinkDeviceDescription_t deviceDescription;
                    try
                    {
                        deviceDescription = IODDHandler_t.Parse(element.IoddPath, out errorInfo);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(errorInfo, Resources.TextResource.generalErrorString, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    xmlNode.Attributes.Append(XmlHelper.CreateXmlAttribute(CatalogDocument, AttributeDeviceId, deviceDescription.DeviceBasicInfo.DeviceId.ToString()));
                    CatalogDocument.Save(catalogFolder + "\\devices.xml");
                }
                else
                {
                    int tmpInt;
                    if (!Int32.TryParse(element.DeviceId, out tmpInt))
                    {
                        CatalogDocument.DocumentElement.RemoveChild(xmlNode);
                        CatalogDocument.Save(catalogFolder + "\\devices.xml");
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Removes index entries whose description file no longer exists and saves after each
        /// removal. Any unreadable entry returns false.
        /// </summary>
        private bool CheckElementFolderValidity()
        {
            try
            {
                // The constructor already sets CatalogDocument, so this reload happens only if a
                // caller has set it to null; normally the document loaded by the earlier checks is
                // used.
                if (CatalogDocument == null)
                {
                    CatalogDocument = XmlHelper.LoadXml(catalogFolder + "\\devices.xml");
                }
            }
            catch (Exception)
            {
                return false;
            }

            foreach (XmlNode xmlNode in CatalogDocument.DocumentElement.ChildNodes.Cast<XmlNode>().ToList())
            {
                try
                {
                    Element element = new Element(xmlNode);

                    if (!File.Exists(element.IoddPath))
                    {
                        CatalogDocument.DocumentElement.RemoveChild(xmlNode);
                        CatalogDocument.Save(catalogFolder + "\\devices.xml");
                    }
                }
                catch (Exception)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Looks in the cache first and then in the vendor table. It returns the empty string when
        /// neither knows the id, and never returns null.
        /// </summary>
        private string GetVendorNameById(string vendorId)
        {
            string resultName = string.Empty;

            try
            {
                // Dictionary lookup throws on a null key; the catch turns that case into an empty
                // result too.
                vendorDictionary.TryGetValue(vendorId, out resultName);
                if (resultName == null)
                {
                    resultName = string.Empty;
                }
            }
            catch
            {
                resultName = string.Empty;
            }
            if (!resultName.Equals(string.Empty))
            {
                return resultName;
            }

            if (vendorTable != null)
            {
                // The vendor table is searched as Manufacturer nodes with an ID attribute equal to
                // the id text, then their ManufacturerInfo child, then its ManufacturerName child;
                // the first match wins. The match is on exact text, so "310" does not match an ID
                // written as "0310".
                foreach (XmlNode xmlOuterNode in vendorTable.DocumentElement)
                {
                    if (xmlOuterNode.Name == VendorNodeName)
                    {
                        foreach (XmlAttribute xmlNodeAttribute in xmlOuterNode.Attributes)
                        {
                            if (xmlNodeAttribute.Name == "ID" && xmlNodeAttribute.Value == vendorId)
                            {
                                foreach (XmlNode xmlInnerNode in xmlOuterNode.ChildNodes)
                                {
                                    if (xmlInnerNode.Name == "ManufacturerInfo")
                                    {
                                        foreach (XmlNode xmlNode in xmlInnerNode.ChildNodes)
                                        {
                                            if (xmlNode.Name == "ManufacturerName")
                                            {
                                                return xmlNode.InnerText;
                                            }

                                        }
                                    }
                                }

                            }
                        }
                    }
                }

            }

            // A name found in the table is not added to the cache here; callers do that.
            return resultName;
        }

        /// <summary>
        /// Vendors count as equal when their ids match, so a second vendor with the same id is
        /// ignored, together with any elements already added to it.
        /// </summary>
        private void AddVendor(Vendor vendor)
        {
            if (vendor != null && !VendorExistsInList(vendor))
            {
                Vendors.Add(vendor);
            }
        }

        /// <summary>
        /// Removal goes through List.Remove, so it takes out the matching Vendor object passed in.
        /// </summary>
        private void DeleteVendor(Vendor vendor)
        {
            if (vendor != null && VendorExistsInList(vendor))
            {
                Vendors.Remove(vendor);
            }
        }

        private bool VendorExistsInList(Vendor vendor)
        {
            return vendor != null && Vendors.Exists(x => x.VendorId.ToString().Equals(vendor.VendorId.ToString()));
        }

        /// <summary>
        /// Files the element under the vendor whose id, written as decimal text, equals the
        /// element's VendorId. When there is none, it creates a new vendor. An element whose
        /// VendorId is not an integer, or that is already present, is not added.
        /// </summary>
        private void AddElement(Element element)
        {
            if (element != null && !ElementExistsInList(element))
            {
                foreach (Vendor vendor in Vendors)
                {
                    int vndId = vendor.VendorId;
                    if (vndId.ToString() == element.VendorId)
                    {
                        vendor.AddItem(element);
                        return;
                    }
                }

                int intVndId;
                if (int.TryParse(element.VendorId, out intVndId))
                {
                    string vendorName = GetVendorNameById(element.VendorId);
                    // If the cache and the table have no name, the element's own vendor name is
                    // used for the new vendor and cached for later elements.
                    if (vendorName.Equals(string.Empty))
                    {
                        vendorName = element.VendorName;
                        if (!vendorDictionary.ContainsKey(element.VendorId))
                        {
                            vendorDictionary.Add(element.VendorId, vendorName);
                        }
                    }

                    Vendor vendor = new Vendor(intVndId, vendorName);
                    vendor.AddItem(element);
                    AddVendor(vendor);
                }
            }
        }

        /// <summary>
        /// Removes the element from its vendor, deletes its folder, and drops the vendor when it
        /// becomes empty. Any exception is shown with the folder path and swallowed, which can
        /// leave the list and the disk out of step.
        /// </summary>
        private void DeleteElement(Element element)
        {
            try
            {
                if (element != null && ElementExistsInList(element))
                {
                    foreach (Vendor vendor in Vendors)
                    {
                        if (vendor.VendorId.ToString() == element.VendorId)
                        {
                            vendor.Elements.Remove(element);
                            ClearDirectory(element.DocumentInfo);
                            // ClearDirectory has emptied the folder just before this, which the
                            // non-recursive Directory.Delete requires.
                            Directory.Delete(element.DocumentInfo);
                            if (vendor.Count() == 0)
                            {
                                // Returning right after removing the vendor is needed, because
                                // going on with the foreach after changing Vendors would throw.
                                DeleteVendor(vendor);
                                return;
                            }
                        }
                    }
                }

            }
            catch (Exception e)
            {
                MessageBox.Show(string.Format(Resources.TextResource.ioddDeleteFailedString, element.DocumentInfo, Environment.NewLine, e.Message), Resources.TextResource.generalErrorString);
            }
        }

        /// <summary>
        /// Only the first vendor whose id equals the parsed VendorId is checked, and elements are
        /// compared by GetName. A non-integer VendorId always gives false.
        /// </summary>
        private bool ElementExistsInList(Element element)
        {
            if (element != null)
            {
                foreach (Vendor vendor in Vendors)
                {
                    int vendorId;
                    if (Int32.TryParse(element.VendorId, out vendorId))
                    {
                        if (vendor.VendorId == vendorId)
                        {
                            return vendor.Elements.Exists(x => x.GetName().Equals(element.GetName()));
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Deletes every file and subfolder under path but keeps path itself. All errors are
        /// swallowed, so a locked file can leave the folder partly cleared.
        /// </summary>
        private static void ClearDirectory(string path)
        {
            try
            {
                if (Directory.Exists(path))
                {
                    DirectoryInfo directoryInfo = new DirectoryInfo(path);
                    foreach (FileInfo file in directoryInfo.GetFiles())
                    {
                        // Read-only files cannot be deleted until the flag is cleared, so it is
                        // cleared first.
                        if (file.IsReadOnly)
                        {
                            file.IsReadOnly = false;
                        }
                        file.Delete();
                    }
                    foreach (DirectoryInfo directory in directoryInfo.GetDirectories())
                    {
                        // The subfolder is cleared first, including its read-only files, which the
                        // recursive Delete alone might fail on, and then removed.
                        ClearDirectory(directory.FullName);
                        directory.Delete(true);
                    }
                }
            }
            catch
            {
            }
        }

        #endregion

        #endregion
    }
}

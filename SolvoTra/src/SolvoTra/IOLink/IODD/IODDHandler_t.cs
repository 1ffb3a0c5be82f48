/*
 * Turns an IODD device description XML file into an IOLinkDeviceDescription_t. It only runs after
 * ParseStandardDefinition has loaded the three standard definition files and set the three static
 * flags. Parse validates the file name, loads the document into the static xDoc, builds each
 * section in dependency order and derives a DeviceBasicInfo_t summary. It then adds sibling
 * language files to the shared external text collection. SetNewLanguage reuses the cached xDoc to
 * rebuild the description under another primary language, so it needs a successful Parse or
 * ParseVendorName first; every field here is static and shared by all callers.
 */
using System;
using SolvoTra.IOLink.IODD.Types;
using System.Xml;
using SolvoTra.IOLink.Resources;
using SolvoTra.IOLink.IODD.Helper;
using System.IO;

namespace SolvoTra.IOLink.IODD
{
    public static class IODDHandler_t
    {
        /// <summary>
        /// Most recently loaded device document. Parse and ParseVendorName both overwrite it, and
        /// SetNewLanguage reads it, so a later ParseVendorName call changes which device
        /// SetNewLanguage rebuilds.
        /// </summary>
        private static XmlDocument xDoc;

        /// <summary>
        /// Set by ParseStandardDefinition; Parse and ParseVendorName refuse to run until all three
        /// flags are true.
        /// </summary>
        public static bool IsStandard11Parsed = false;
        public static bool IsStandard10Parsed = false;
        public static bool IsStandardUnit11Parsed = false;
        /// <summary>
        /// Language handed to the standard definition parsers; Parse itself builds the device's
        /// external text collection with Languages.EN.
        /// </summary>
        public static Languages Preferredlanguage;

        /// <summary>
        /// Returns null with errorMessage set when a standard file is missing, the name is rejected
        /// or loading throws. A null document from the loader throws NullReferenceException
        /// instead, and exceptions while building sections are not caught.
        /// </summary>
        public static IOLinkDeviceDescription_t Parse(string ioddPath, out string errorMessage)
        {
            errorMessage = string.Empty;
            // Checked in the order ParseStandardDefinition loads them, so the message names the
            // first file that failed.
            if (!IsStandard11Parsed)
            {
                errorMessage = TextResource.standardDefinitions11NotParsedErrorString;
                return null;
            }
            if (!IsStandard10Parsed)
            {
                errorMessage = TextResource.standardDefinitions10NotParsedErrorString;
                return null;
            }
            if (!IsStandardUnit11Parsed)
            {
                errorMessage = TextResource.standardUnitDefinitions11NotParsedErrorString;
                return null;
            }

            if (!ValidateXmlName(ioddPath, out errorMessage)) return null;

            // Cleared first so that a failed load leaves no stale document; SetNewLanguage then
            // reports the model as null.
            xDoc = null;
            try
            {
                xDoc = XmlHelper.LoadXml(ioddPath);
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                return null;
            }

            if (xDoc == null)
                throw new NullReferenceException(TextResource.fileDoesNotExistErrorString);

            XmlNamespaceManager xnsm = new XmlNamespaceManager(xDoc.NameTable);

            IOLinkDeviceDescription_t iol = new IOLinkDeviceDescription_t();

            // The text collection is a static on IOLinkDeviceDescription_t and replaces the one
            // left by the standard parsers. It is set before any section is built and is later
            // extended by ParseLanguageFile.
            IOLinkDeviceDescription_t.ExternalTextCollection = new ExternalTextCollection_t(GetElementByName("ExternalTextCollection", xDoc), Languages.EN);
            iol.CommNetworkProfile = new CommNetworkProfile_t(GetElementByName("CommNetworkProfile", xDoc));
            XmlNode DatatypeCollectionNode = GetElementByName("DatatypeCollection", xDoc);
            // Optional sections: a missing DatatypeCollection, Features, EventCollection or
            // ErrorTypeCollection element gives an empty collection instead of null.
            iol.DatatypeCollection = DatatypeCollectionNode!=null?new DatatypeCollection_t(DatatypeCollectionNode):new DatatypeCollection_t();
            XmlNode FeaturesNode = GetElementByName("Features", xDoc);
            iol.Features = FeaturesNode != null ? new Features_t(FeaturesNode) : new Features_t();

            // The variables need the datatypes and the IO-Link revision from the network profile,
            // and process data and user interface both take the variables, so this sequence must
            // be kept.
            iol.VariableCollection = new VariableCollection_t(GetElementByName("VariableCollection", xDoc),iol.DatatypeCollection,iol.CommNetworkProfile.IoLinkRevision);
            // From here errorMessage holds whatever SetDefaultValues reports, and the description
            // is still returned, so a non-null result can come with a message.
            iol.VariableCollection.SetDefaultValues(out errorMessage);

            iol.ProcessDataCollection = new ProcessDataCollection_t(GetElementByName("ProcessDataCollection", xDoc), iol.DatatypeCollection, iol.VariableCollection);
            iol.DocumentInfo = new DocumentInfo_t(GetElementByName("DocumentInfo", xDoc));
            iol.ProfileHeader = new ProfileHeader_t(GetElementByName("ProfileHeader", xDoc));
            iol.DeviceIdentity = new DeviceIdentity_t(GetElementByName("DeviceIdentity", xDoc));
            iol.UserInterface = new UserInterface_t(GetElementByName("UserInterface", xDoc),iol.VariableCollection,iol.ProcessDataCollection);
            iol.Stamp = new Stamp_t(GetElementByName("Stamp", xDoc));
            iol.IoddLocation = ioddPath;
            iol.VariableCollection.InitializeConditionalVariables();

            XmlNode EventCollectionNode = GetElementByName("EventCollection", xDoc);
            XmlNode ErrorTypeCollectionNode = GetElementByName("ErrorTypeCollection", xDoc);

            iol.EventCollection = EventCollectionNode != null ? new EventCollection_t(EventCollectionNode) : new EventCollection_t();
            iol.ErrorCollection = ErrorTypeCollectionNode != null ? new ErrorCollection_t(ErrorTypeCollectionNode) : new ErrorCollection_t();
            // Built last because the summary reads identity, profile, features, process data and
            // variables assigned above.
            iol.DeviceBasicInfo = ConstructDeviceBasicInfo(iol);


            // Language files sit beside the IODD and share its base name plus a hyphen. For
            // Sensor-IODD1.1.xml, Sensor-IODD1.1-de.xml matches, while the IODD itself does not
            // because it lacks the hyphen.
            DirectoryInfo d = new DirectoryInfo(Path.GetDirectoryName(ioddPath));
            foreach (FileInfo f in d.GetFiles())
            {
                if (f.Name.Contains(Path.GetFileNameWithoutExtension(ioddPath) + "-") && Path.GetExtension(f.Name) == ".xml")
                {
                    ParseLanguageFile(Path.GetDirectoryName(ioddPath) + "\\" + f.Name);
                }
            }

            return iol;
        }

        /// <summary>
        /// Applies the same checks and loading as Parse but builds only DeviceIdentity to return
        /// the vendor name; it still replaces the cached xDoc.
        /// </summary>
        public static string ParseVendorName(string ioddPath, out string errorMessage)
        {
            errorMessage = string.Empty;
            if (!IsStandard11Parsed)
            {
                errorMessage = TextResource.standardDefinitions11NotParsedErrorString;
                return null;
            }
            if (!IsStandard10Parsed)
            {
                errorMessage = TextResource.standardDefinitions10NotParsedErrorString;
                return null;
            }
            if (!IsStandardUnit11Parsed)
            {
                errorMessage = TextResource.standardUnitDefinitions11NotParsedErrorString;
                return null;
            }

            if (!ValidateXmlName(ioddPath, out errorMessage)) return null;

            xDoc = null;
            try
            {
                xDoc = XmlHelper.LoadXml(ioddPath);
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                return null;
            }

            if (xDoc == null)
                throw new NullReferenceException(TextResource.fileDoesNotExistErrorString);

            IOLinkDeviceDescription_t iol = new IOLinkDeviceDescription_t();
            iol.DeviceIdentity = new DeviceIdentity_t(GetElementByName("DeviceIdentity", xDoc)); 
            return iol.DeviceIdentity.VendorName.ToString();
        }



        /// <summary>
        /// Each standard file gets its own try, so one failure does not stop the others. A flag is
        /// set before its parse and cleared if the parse throws, so it stays true only for a
        /// complete parse.
        /// </summary>
        public static void ParseStandardDefinition(string standard11, string standard10, string standardUnit11)
        {
            // Emptied before reparsing so repeated calls do not stack entries; the event map would
            // otherwise throw on codes already present.
            StandardDefinitionsParser_t.StandardErrors.Clear();
            StandardDefinitionsParser_t.StandardEvents.Clear();
            StandardDefinitionsParser_t.StandardVariables.Clear();
            StandardDefinitionsParser_t.StandardLegacyVariables.Clear();

            IsStandard11Parsed = true;
            try
            {
                StandardDefinitionsParser_t.ParseStandardDefinitions(standard11, IODDVersion.V11, Preferredlanguage);
            }
            catch (Exception)
            {
                IsStandard11Parsed = false;
            }

            IsStandard10Parsed = true;
            try
            {
                StandardDefinitionsParser_t.ParseStandardDefinitions(standard10, IODDVersion.V10, Preferredlanguage);
            }
            catch (Exception)
            {
                IsStandard10Parsed = false;
            }

            IsStandardUnit11Parsed = true;
            try
            {
                StandardDefinitionsParser_t.ParseStandardUnitDefinitions(standardUnit11, Preferredlanguage);
            }
            catch (Exception)
            {
                IsStandardUnit11Parsed = false;
            }
        }

        public static bool IsStandardDefinitionsLoaded()
        {
            return IsStandard11Parsed && IsStandard10Parsed && IsStandardUnit11Parsed;
        }

        /// <summary>
        /// Rebuilds from the cached document after making the matching language primary; if none
        /// matches, the previous primary stays. Stamp and IoddLocation are not set and language
        /// files are not rescanned.
        /// </summary>
        public static IOLinkDeviceDescription_t SetNewLanguage(Languages language, out string errorMessage)
        {
            errorMessage = string.Empty;
            
            if (xDoc == null)
            {
                errorMessage = TextResource.xmlModelIsNullErrorString;
                return null;
            }


            // If several loaded languages share the value, the last in the list becomes primary.
            foreach (Language_t l in IOLinkDeviceDescription_t.ExternalTextCollection.Languages)
            {
                if (l.Language == language)
                {
                    IOLinkDeviceDescription_t.ExternalTextCollection.PrimaryLanguage = (Language_t)l;
                }
            }

            IOLinkDeviceDescription_t iol = new IOLinkDeviceDescription_t();

            // Same section order as Parse, but the external text collection is not replaced, so
            // languages added from side files remain available.
            iol.CommNetworkProfile = new CommNetworkProfile_t(GetElementByName("CommNetworkProfile", xDoc));

            XmlNode DatatypeCollectionNode = GetElementByName("DatatypeCollection", xDoc);
            iol.DatatypeCollection = DatatypeCollectionNode!=null?new DatatypeCollection_t(DatatypeCollectionNode):new DatatypeCollection_t();
            XmlNode FeaturesNode = GetElementByName("Features", xDoc);
            iol.Features = FeaturesNode != null ? new Features_t(FeaturesNode) : new Features_t();
            iol.VariableCollection = new VariableCollection_t(GetElementByName("VariableCollection", xDoc), iol.DatatypeCollection, iol.CommNetworkProfile.IoLinkRevision);
            iol.VariableCollection.SetDefaultValues(out errorMessage);
            iol.ProcessDataCollection = new ProcessDataCollection_t(GetElementByName("ProcessDataCollection", xDoc), iol.DatatypeCollection, iol.VariableCollection);
            iol.DocumentInfo = new DocumentInfo_t(GetElementByName("DocumentInfo", xDoc));
            iol.ProfileHeader = new ProfileHeader_t(GetElementByName("ProfileHeader", xDoc));
            iol.DeviceIdentity = new DeviceIdentity_t(GetElementByName("DeviceIdentity", xDoc));
            iol.UserInterface = new UserInterface_t(GetElementByName("UserInterface", xDoc), iol.VariableCollection,iol.ProcessDataCollection);
            iol.VariableCollection.InitializeConditionalVariables();
            XmlNode EventCollectionNode = GetElementByName("EventCollection", xDoc);
            XmlNode ErrorTypeCollectionNode = GetElementByName("ErrorTypeCollection", xDoc);
            iol.EventCollection = EventCollectionNode!=null?new EventCollection_t(EventCollectionNode):new EventCollection_t();
            iol.ErrorCollection = ErrorTypeCollectionNode!=null?new ErrorCollection_t(ErrorTypeCollectionNode):new ErrorCollection_t();
            iol.DeviceBasicInfo = ConstructDeviceBasicInfo(iol);

            return iol;
        }

        /// <summary>
        /// Adds the first Language element of one side file to the shared collection; loader
        /// exceptions and the null-document exception propagate to Parse.
        /// </summary>
        private static void ParseLanguageFile( string xmlPath)
        {
            // This local shadows the static field, so reading a language file leaves the cached
            // IODD untouched.
            XmlDocument xDoc = XmlHelper.LoadXml(xmlPath);
            if (xDoc == null)
                throw new NullReferenceException(TextResource.fileDoesNotExistErrorString);

            Language_t l = new Language_t(GetElementByName("Language", xDoc));
            IOLinkDeviceDescription_t.ExternalTextCollection.Languages.Add(l);
        }

        /// <summary>
        /// First element with this tag anywhere in the document, in document order, or null.
        /// Callers that skip the null check pass null straight to the section constructors.
        /// </summary>
        private static XmlNode GetElementByName(string name, XmlDocument doc)
        {
            foreach (XmlNode n in doc.GetElementsByTagName(name))
                return n;
            return null;
        }

        /// <summary>
        /// Copies values from the built sections into a flat summary. Only the device name is
        /// guarded, and any exception reading it leaves the name empty; failures elsewhere
        /// propagate.
        /// </summary>
        private static DeviceBasicInfo_t ConstructDeviceBasicInfo(IOLinkDeviceDescription_t iol)
        {
            DeviceBasicInfo_t t = new DeviceBasicInfo_t();

            t.VendorId = iol.DeviceIdentity.VendorId;
            t.VendorName = iol.DeviceIdentity.VendorName;
            t.DeviceId = iol.DeviceIdentity.DeviceId;
            t.VendorText = iol.DeviceIdentity.VendorText.Value;
            t.VendorUrl = iol.DeviceIdentity.VendorUrl.Value;
            t.VendorLogo = iol.DeviceIdentity.VendorLogo;
            t.IoddVersion = iol.CommNetworkProfile.IoLinkRevision;
            t.DataStorageSupported = iol.Features.DataStorage;
            t.BlockParameter = iol.Features.BlockParameter;
            try
            {
                t.DeviceName = iol.DeviceIdentity.DeviceName.Value;
            }
            catch (Exception)
            {
                t.DeviceName = String.Empty;
            }
            t.DeviceFamily = iol.DeviceIdentity.DeviceFamily.Value;
            t.DeviceVariantCollection = iol.DeviceIdentity.DeviceVariantCollection;

            t.Bitrate = iol.CommNetworkProfile.TransportLayers.PhysicalLayer.Bitrate;
            t.MinCycleTime = iol.CommNetworkProfile.TransportLayers.PhysicalLayer.MinCycleTime;
            t.SioSupported = iol.CommNetworkProfile.TransportLayers.PhysicalLayer.SioSupported;
            t.MSequenceCapability = iol.CommNetworkProfile.TransportLayers.PhysicalLayer.MSequenceCapability;

            t.ProcessDataInLength = iol.ProcessDataCollection.GetProcessDataInLength();
            t.ProcessDataOutLength = iol.ProcessDataCollection.GetProcessDataOutLength();

            t.IsduSupported = iol.VariableCollection.IsduSupported();

            return t;
        }

        /// <summary>
        /// Only the file name part is tested, by substring: -IODD1.0.1.xml and -IODD1.1.xml pass,
        /// and -IODD1.0.xml gets its own unsupported message. Anything else is invalid, so
        /// Sensor-IODD1.1.xml passes and Sensor.xml fails.
        /// </summary>
        private static bool ValidateXmlName(string xmlPath, out string errorMessage)
        {
            string suffixIoddLegacy = "-IODD1.0.xml";
            string suffixIoddv10dot1 = "-IODD1.0.1.xml";
            string suffixIoddv11 = "-IODD1.1.xml";

            errorMessage = string.Empty;
            if (Path.GetFileName(xmlPath).Contains(suffixIoddv10dot1) || Path.GetFileName(xmlPath).Contains(suffixIoddv11))
                return true;
            if (Path.GetFileName(xmlPath).Contains(suffixIoddLegacy))
            {
                errorMessage = TextResource.v10IODDNotSupportedErrorString;
                return false;
            }
            errorMessage = TextResource.invalidIODDFileErrorString;
            return false;
        }
    }
}

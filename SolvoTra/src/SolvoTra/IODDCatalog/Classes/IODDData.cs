/*
 * Holds a device description, one device variant and three optional bitmaps (vendor logo, device
 * symbol, device icon) together, so they can be passed around as one object.
 */
using System.Drawing;
using SolvoTra.IOLink.IODD.Types;


namespace SolvoTra.IODDCatalog.Classes
{
    /// <summary>
    /// This class is made to combine an iodd and two images in one object
    /// </summary>
    public class IODDData
    {
        private DeviceVariant_t _selectedVariant;
        public SolvoTra.IOLink.IODD.Types.DeviceVariant_t SelectedVariant
        {
            get { return _selectedVariant; }
            set { _selectedVariant = value; }
        }

        private IOLinkDeviceDescription_t _selectedIODD;
        public IOLinkDeviceDescription_t SelectedIODD
        {
            get { return _selectedIODD; }
            set { _selectedIODD = value; }
        }

        private Bitmap _vendorLogo;
        public Bitmap VendorLogo
        {
            get { return _vendorLogo; }
            set { _vendorLogo = value; }
        }
        /// <summary>
        /// Clear all image references
        /// </summary>
        public void ClearImages()
        {
            // This only drops the references and does not dispose the bitmaps, so other holders of
            // them can still use them.
            _vendorLogo = null;
            _deviceSymbol = null;
            _deviceIcon = null;
        }

        private Bitmap _deviceSymbol;
        private Bitmap _deviceIcon;

        public Bitmap DeviceIcon
        {
            get { return _deviceIcon; }
            set { _deviceIcon = value; }
        }

        public Bitmap DeviceSymbol
        {
            get { return _deviceSymbol; }
            set { _deviceSymbol = value; }
        }

        /// <summary>
        /// Stores the arguments as given, with no null checks, so any of them may be null.
        /// </summary>
        public IODDData(IOLinkDeviceDescription_t iodd, DeviceVariant_t deviceVariant, Bitmap vendorLogo, Bitmap deviceSymbol, Bitmap deviceIcon)
        {
            _selectedIODD = iodd;
            _selectedVariant = deviceVariant;
            _vendorLogo = vendorLogo;
            _deviceSymbol = deviceSymbol;
            _deviceIcon = deviceIcon;
        }

        /// <summary>
        /// Starts with empty description and variant objects rather than null, while all three
        /// images stay null until set.
        /// </summary>
        public IODDData()
        {
            _selectedIODD = new IOLinkDeviceDescription_t();
            _selectedVariant = new DeviceVariant_t();
            _vendorLogo = null;
            _deviceSymbol = null;
            _deviceIcon = null;
        }

    }
}

/*
 * Plain data holder for a device's identity and communication capabilities, with no parsing or XML
 * output of its own. Its vendor and device ids and texts, variant collection, bitrate, minimum
 * cycle time, feature flags, process data lengths and IODD version are filled only through the
 * setters. The constructor and the string setters turn null or empty input into string.Empty, so
 * the string properties are never null. The variant collection setter rejects null, so that
 * property is never null either.
 */
using System;

namespace SolvoTra.IOLink.IODD.Types
{
    [Serializable]
	public sealed class DeviceBasicInfo_t
    {
		#region Fields
		/// <summary>
		/// The vendor id is 16 bits wide, while the device id below is 32 bits.
		/// </summary>
		private UInt16						_vendorId;
		private string						_vendorName;
		private UInt32						_deviceId;
		private string						_vendorText;
		private string						_vendorUrl;
		private string						_vendorLogo;
		private string						_deviceName;
		private string						_deviceFamily;
		private DeviceVariantCollection_t	_deviceVariantCollection;
		private Bitrate						_bitrate;
		private UInt32						_minCycleTime;
		private bool						_sioSupported;
		private bool						_isduSupported;
		private bool						_blockParameter;
		/// <summary>
		/// Stored as the raw byte, and no bits are decoded here.
		/// </summary>
		private byte						_mSequenceCapability;
		private UInt16						_processDataInLength;
		private UInt16						_processDataOutLength;
		private IODDVersion					_ioddVersion;
		private bool						_dataStorageSupported;
		#endregion


		#region Properties
		public bool BlockParameter
        {
			get { return _blockParameter; }
			set { _blockParameter = value; }
        }

		public UInt16 VendorId
		{
			get { return _vendorId; }
			set { _vendorId = value; }
		}

		public string VendorName
		{
			get { return _vendorName; }
			set {
                // Null and empty input are both stored as string.Empty. The same rule applies to
                // every string setter in this class.
                if (string.IsNullOrEmpty(value)) { _vendorName = string.Empty; return; }
                _vendorName = value;
            }
		}

		public UInt32 DeviceId
		{
			get { return _deviceId; }
			set { _deviceId = value; }
		}

		public string VendorText
		{
			get { return _vendorText; }
			set {
                if (string.IsNullOrEmpty(value)) { _vendorText = string.Empty; return; }
                _vendorText = value;
            }
		}

		public string VendorUrl
		{
			get { return _vendorUrl; }
			set {
                if (string.IsNullOrEmpty(value)) { _vendorUrl = string.Empty; return; }
                _vendorUrl = value;
            }
		}

		public string VendorLogo
		{
			get { return _vendorLogo; }
			set {
                if (string.IsNullOrEmpty(value)) { _vendorLogo = string.Empty; return; }
                _vendorLogo = value;
            }
		}

		public string DeviceName
		{
			get { return _deviceName; }
			set {
                if (string.IsNullOrEmpty(value)) { _deviceName = string.Empty; return; }
                _deviceName = value;
            }
		}

		public string DeviceFamily
		{
			get { return _deviceFamily; }
			set {
                if (string.IsNullOrEmpty(value)) { _deviceFamily = string.Empty; return; }
                _deviceFamily = value;
            }
		}

		public DeviceVariantCollection_t DeviceVariantCollection
		{
			get { return _deviceVariantCollection; }
			set {
                // Throws a NullReferenceException rather than an ArgumentNullException, so callers
                // that catch argument exceptions will not catch this one.
                if (value == null) throw new NullReferenceException("The DeviceVariantCollection can't be set to null.");
                _deviceVariantCollection = value;
            }
		}

		public Bitrate Bitrate
		{
			get { return _bitrate; }
			set { _bitrate = value; }
		}

		public UInt32 MinCycleTime
		{
			get { return _minCycleTime; }
			set { _minCycleTime = value; }
		}

		public bool SioSupported
		{
			get { return _sioSupported; }
			set { _sioSupported = value; }
		}

		public bool IsduSupported
		{
			get { return _isduSupported; }
			set { _isduSupported = value; }
		}

		public byte MSequenceCapability
		{
			get { return _mSequenceCapability; }
			set { _mSequenceCapability = value; }
		}

		public UInt16 ProcessDataInLength
		{
			get { return _processDataInLength; }
			set { _processDataInLength = value; }
		}

		public UInt16 ProcessDataOutLength
		{
			get { return _processDataOutLength; }
			set { _processDataOutLength = value; }
		}

		public IODDVersion IoddVersion
		{
			get { return _ioddVersion; }
			set { _ioddVersion = value; }
		}

		public bool DataStorageSupported
		{
			get { return _dataStorageSupported; }
			set { _dataStorageSupported = value; }
		}
		#endregion


		#region Constructors
        /// <summary>
        /// The defaults are zero ids and lengths, empty strings, an empty variant collection, COM1,
        /// false flags and version V11. IsduSupported is not assigned and keeps its default of
        /// false.
        /// </summary>
        public DeviceBasicInfo_t()
        {
            _vendorId = 0;
            _vendorName = string.Empty;
            _deviceId = 0;
            _vendorLogo = string.Empty;
            _vendorText = string.Empty;
            _vendorUrl = string.Empty;
            _deviceFamily = string.Empty;
            _deviceName = string.Empty;
			_deviceVariantCollection = new DeviceVariantCollection_t();
            _bitrate = Bitrate.COM1;
            _minCycleTime = 0;
            _sioSupported = false;
			_mSequenceCapability = 0;
			_processDataInLength = 0;
            _processDataOutLength = 0;
            _dataStorageSupported = false;
            _blockParameter = false;
			// The IODD version defaults to V11, the same revision that CommNetworkProfile_t's
			// default constructor uses.
			_ioddVersion = IODDVersion.V11;
		}
        #endregion
    }
}

/*
 * Immutable snapshot of a port's state, whose readonly fields are set only by a constructor and
 * exposed through get-only properties. The parameterless constructor leaves everything at type
 * defaults, while the other one takes every value at once.
 */
using System;

namespace SolvoTra.SerialInterfaceWrapper
{
	[Serializable]
	public class PortStatus_t
	{
		private readonly bool _processDataInValidity;
		private readonly bool _processDataOutValidity;
		private readonly byte _revision;
		private readonly SerialInterface.E_COMSPEED_t _bitrate;
		private readonly uint _masterCycleTime;
		private readonly byte _processDataInLength;
		private readonly byte _processDataOutLength;
		private readonly ushort _vendorId;
		private readonly uint _deviceId;
		private readonly bool _powerOn;
		private readonly bool _sioSupported;

		public bool ProcessDataInValidity { get { return _processDataInValidity; } }
		public bool ProcessDataOutValidity { get { return _processDataOutValidity; } }
		public byte Revision { get { return _revision; } }
		public SerialInterface.E_COMSPEED_t Bitrate { get { return _bitrate; } }
		public byte ProcessDataInLength { get { return _processDataInLength; } }
		public uint MasterCycleTime { get { return _masterCycleTime; } }
		public byte ProcessDataOutLength { get { return _processDataOutLength; } }
		public bool PowerOn { get { return _powerOn; } }
		public ushort VendorId { get { return _vendorId; } }
		public uint DeviceId { get { return _deviceId; } }

		/// <summary>
		/// Every field keeps its default: false for the flags, 0 for the numbers and the zero value
		/// of the bitrate enum.
		/// </summary>
		public PortStatus_t()
		{
		}

		/// <summary>
		/// Each argument is copied unchanged into its matching readonly field, and no value is
		/// range-checked.
		/// </summary>
		public PortStatus_t(bool processDataInValidity,
			bool processDataOutValidity,
			byte revision,
			SerialInterface.E_COMSPEED_t bitrate,
			uint masterCycleTime,
			byte processDataInLength,
			byte processDataOutLength,
			ushort vendorId,
			uint deviceId,
			bool powerOn,
			bool sioSupported)
		{
			_processDataInValidity = processDataInValidity;
			_processDataOutValidity = processDataOutValidity;
			_revision = revision;
			_bitrate = bitrate;
			_masterCycleTime = masterCycleTime;
			_processDataInLength = processDataInLength;
			_processDataOutLength = processDataOutLength;
			_vendorId = vendorId;
			_deviceId = deviceId;
			_powerOn = powerOn;
			_sioSupported = sioSupported;
		}
	}
}

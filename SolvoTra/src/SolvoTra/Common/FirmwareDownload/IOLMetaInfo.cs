namespace SolvoTra.Common.FirmwareDownload
{
	#region Using

	using System;
	using System.Collections.Generic;
	using System.Xml;
	using IO_Link_Control_Tool.Firmware_Upgrade;

	#endregion

	/// <summary>
	/// IOLinkMetaInfo class containing all the meta info referring to vendor, hw and fw together with the additional resources like images or further information files.
	/// </summary>
	public sealed class IOLMetaInfo
	{
		ushort _vendorID;
		List<HardwareIdKey> _hardwareIdKeyCollection;
		bool _fwPasswordRequired = false;
		string _fwRevision;
		string _vendorName;
		List<FWResource> _additionalResourceCollection;
		List<InfoMessage> _infoMessageCollection;
		List<FWDescription> _fwdescriptionCollection;
		ushort _fwActivationRetryCount = 3;

		/// <summary>
		/// Gets or sets the meta info does the firmware need password to be activated.
		/// </summary>
		/// <value>
		/// <c>true</c> if firmware password is required; otherwise, <c>false</c>.
		/// </value>
		public bool FWPasswordRequired
		{
			get { return _fwPasswordRequired; }
			set { _fwPasswordRequired = value; }
		}
		/// <summary>
		/// Gets or sets the meta info firmware revision.
		/// </summary>
		/// <value>
		/// The firmware revision.
		/// </value>
		public string FWRevision
		{
			get { return _fwRevision; }
			set { _fwRevision = value; }
		}
		/// <summary>
		/// Gets or sets the meta info vendor name.
		/// </summary>
		/// <value>
		/// The name of the vendor.
		/// </value>
		public string VendorName
		{
			get { return _vendorName; }
			set { _vendorName = value; }
		}
		/// <summary>
		/// Gets or sets the meta info FWDescription collection.
		/// </summary>
		/// <value>
		/// The FW description collection.
		/// </value>
		public List<FWDescription> FWDescriptionCollection
		{
			get { return _fwdescriptionCollection; }
			set { _fwdescriptionCollection = value; }
		}
		/// <summary>
		/// Gets or sets the meta info InfoMessage collection.
		/// </summary>
		/// <value>
		/// The info message collection.
		/// </value>
		public List<InfoMessage> InfoMessageCollection
		{
			get { return _infoMessageCollection; }
			set { _infoMessageCollection = value; }
		}
		/// <summary>
		/// Gets or sets the meta info AdditionalResource collection.
		/// </summary>
		/// <value>
		/// The additional resource collection.
		/// </value>
		public List<FWResource> AdditionalResourceCollection
		{
			get { return _additionalResourceCollection; }
			set { _additionalResourceCollection = value; }
		}
		/// <summary>
		/// Gets or sets the meta info hardware id key collection.
		/// </summary>
		/// <value>
		/// The hardware id key collection.
		/// </value>
		public List<HardwareIdKey> HardwareIdKeyCollection
		{
			get { return _hardwareIdKeyCollection; }
			set { _hardwareIdKeyCollection = value; }
		}
		/// <summary>
		/// Gets or sets the meta info vendor id.
		/// </summary>
		/// <value>
		/// The vendor ID.
		/// </value>
		public ushort VendorID
		{
			get { return _vendorID; }
			set { _vendorID = value; }
		}

		/// <summary>
		/// Gets or sets the meta info fw activation retry count.
		/// </summary>
		/// <value>
		/// The fw activation retry count.
		/// </value>
		public ushort FwActivationRetryCount
		{
			get { return _fwActivationRetryCount; }
			set { _fwActivationRetryCount = value; }
		}

		#region Construction
		/// <summary>
		/// Initializes a new instance of the <see cref="IOLMetaInfo"/> class.
		/// </summary>
		public IOLMetaInfo()
		{
			InitializeCollections();
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="IOLMetaInfo"/> class.
		/// </summary>
		/// <param name="metaInfoNode">The meta info node.</param>
		public IOLMetaInfo(XmlNode metaInfoNode)
		{
			// The node's own namespace prefix plus a colon is put in front of every attribute and
			// child name, so "p:vendorId" is matched for a node written as "p:MetaInfo"; with no
			// prefix this yields ":" alone.
			string prefix = (metaInfoNode != null ? metaInfoNode.Prefix : String.Empty) + ":";
			// A bare ":" would make every lookup miss, so an unprefixed node falls back to plain
			// names such as "vendorId".
			if (prefix.Equals(":")) prefix = String.Empty;
				if (metaInfoNode != null)
			{
				InitializeCollections();
				
				// A missing vendorId is accepted and leaves VendorID at 0; only a value present
				// but outside 0..65535 or non-numeric, such as "70000" or "abc", throws.
				if (metaInfoNode.Attributes[prefix + "vendorId"] != null
				    && !ushort.TryParse(metaInfoNode.Attributes[prefix + "vendorId"].Value, out _vendorID))
				{
					throw new ArgumentException("The vendor id attribute's value can't be converted to a 16bit unsigned integer.");
				}
				if (metaInfoNode.Attributes[prefix + "vendorName"] != null)
				{
					_vendorName = metaInfoNode.Attributes[prefix + "vendorName"].Value;
				}
				else
				{
					_vendorName = "-";
				}

				// TryParse writes 0 into the field on failure, but the exception that follows
				// means the object is never used with that value.
				if (metaInfoNode.Attributes[prefix + "fwActivationRetryCount"] != null)
				{
					if (!ushort.TryParse(metaInfoNode.Attributes[prefix + "fwActivationRetryCount"].Value, out _fwActivationRetryCount))
					{
						throw new ArgumentException("The 'fwActivationRetryCount' attribute's value can't be converted to a 16bit unsigned integer.");
					}
				}
				else
				{
					// Keeps the same default of 3 as the field initializer when the attribute is
					// absent.
					_fwActivationRetryCount = 3;
				}
				if (metaInfoNode.Attributes[prefix + "fwRevision"] != null)
				{
					_fwRevision = metaInfoNode.Attributes[prefix + "fwRevision"].Value;
				}
				else
				{
					_fwRevision = "-";
				}
				// Any value other than "true" in any letter case, including "1" or "yes", leaves
				// the password flag false.
				if (metaInfoNode.Attributes[prefix + "fwPasswordRequired"] != null
				    && metaInfoNode.Attributes[prefix + "fwPasswordRequired"].Value.Equals("true", StringComparison.OrdinalIgnoreCase))
				{
					_fwPasswordRequired = true;
				}
				// Children are matched by exact prefixed name, and unrecognised elements are
				// skipped; a collection element that appears twice has its items appended to the
				// same list rather than replacing it.
				foreach (XmlNode attr in metaInfoNode.ChildNodes)
				{
					if (attr.Name == prefix + "HardwareIdKeyCollection")
					{
						// Every element child becomes one entry; text or comment nodes are skipped.
						foreach (XmlNode hardwareKeyNode in attr.ChildNodes)
						{
							if (hardwareKeyNode.NodeType != XmlNodeType.Element) continue;
							_hardwareIdKeyCollection.Add(new HardwareIdKey(hardwareKeyNode));
						}
					}
					else if (attr.Name == prefix + "FWDescriptionCollection")
					{
						foreach (XmlNode fwDescNode in attr.ChildNodes)
						{
							_fwdescriptionCollection.Add(new FWDescription(fwDescNode));
						}
					}
					else if (attr.Name == prefix + "AdditionalResourceCollection")
					{
						foreach (XmlNode resource in attr.ChildNodes)
						{
							_additionalResourceCollection.Add(new FWResource(resource));
						}
					}
					else if (attr.Name == prefix + "InfoMessageCollection")
					{
						foreach (XmlNode infomsg in attr.ChildNodes)
						{
							_infoMessageCollection.Add(new InfoMessage(infomsg));
						}
					}

				}

			}
			else
			{
				// Thrown before any collection is created, so no partly built instance escapes.
				throw new NullReferenceException("Metainfo xml node is null.");
			}

		}
		
		#endregion
		#region Methods
		/// <summary>
		/// Both constructors call this, so the collection properties start as empty lists rather
		/// than null until a caller sets them.
		/// </summary>
		private void InitializeCollections()
		{
			_additionalResourceCollection = new List<FWResource>();
			_fwdescriptionCollection = new List<FWDescription>();
			_hardwareIdKeyCollection = new List<HardwareIdKey>();
			_infoMessageCollection = new List<InfoMessage>();
		}
		#endregion
	}
}

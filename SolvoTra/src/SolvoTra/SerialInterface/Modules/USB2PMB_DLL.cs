/*
 * Loads USB2PMB_NET.dll at run time and uses reflection to reach the USB2PMB class and the types
 * nested inside it. init resolves those types and caches the PMB_OK and SPI_CLOCK_15MHz constants.
 * The other members build enum values, instances and device-info arrays from the cached types, and
 * each returns null when reflection fails.
 */
using System;
using System.Reflection;

namespace SolvoTra.SerialInterface.Modules
{
	public class USB2PMB_DLL
	{
        const string dllPath = "USB2PMB_NET.dll";
        const string dllNamespace = "USB2PMB_NET";
        const string ClassName = "USB2PMB";
        const string pmb_status_enum_name = "PMB_STATUS";
        const string ft_device_enum_name = "FT_DEVICE";
        const string usb2pmb_device_info_node_class_name = "USB2PMB_DEVICE_INFO_NODE";
        const string spi_clock_15mhz_member_name = "SPI_CLOCK_15MHz";
        const string pmb_ok_member_name = "PMB_OK";
		private Assembly assembly = null;
		private Type apiType = null;
		private Type deviceInfoType = null;
		private Type pmbStatusEnumType = null;
		private Type ftDeviceEnumType = null;
		/// <summary>
		/// Both cached constants keep 0 until init reads them.
		/// </summary>
		private byte _pmb_ok = 0;
		private ushort _spi_clock_15mhz = 0;
        
		public USB2PMB_DLL()
		{
		}

		public Boolean init()
		{
			try
			{
				this.assembly = Assembly.LoadFrom(dllPath);
				this.apiType = assembly.GetType(String.Format("{0}.{1}", dllNamespace, ClassName));
				// The "+" is reflection's separator for nested types, so these three names resolve
				// only as members nested inside USB2PMB.
				this.deviceInfoType = assembly.GetType(String.Format("{0}.{1}+{2}", dllNamespace, ClassName, usb2pmb_device_info_node_class_name));
				this.pmbStatusEnumType = this.assembly.GetType(String.Format("{0}.{1}+{2}", dllNamespace, ClassName, pmb_status_enum_name));
				this.ftDeviceEnumType = this.assembly.GetType(String.Format("{0}.{1}+{2}", dllNamespace, ClassName, ft_device_enum_name));
				FieldInfo[] fields = this.apiType.GetFields(BindingFlags.Static | BindingFlags.Public);
				// There is no break here, because the whole scan is needed to pick up both
				// constants, which can appear in any order.
				foreach (FieldInfo field in fields)
				{
					if (String.Compare(pmb_ok_member_name, field.Name) == 0)
					{
						// Unboxing requires the field to be exactly byte, and SPI_CLOCK_15MHz must
						// be exactly ushort; any other type fails init.
						this._pmb_ok = (byte) field.GetValue(null);
					}
					else if (String.Compare(spi_clock_15mhz_member_name, field.Name) == 0)
					{
						this._spi_clock_15mhz = (ushort) field.GetValue(null);
					}
				}
			}
			catch (Exception exception)
			{
				this.assembly = null;
				this.apiType = null;
				this.deviceInfoType = null;
				this.pmbStatusEnumType = null;
				return false;
			}
			return true;
		}

		public dynamic PMB_OK
		{
			get
			{
                return this._pmb_ok;
			}
		}

		public Object SPI_CLOCK_15MHz
		{
			get
			{
                return this._spi_clock_15mhz;
			}
		}

		/// <summary>
		/// Returns the member boxed as its enum type rather than as an integer, or null for an
		/// unknown name or an unresolved type.
		/// </summary>
		public Object getPmbStatusEnumField(String field)
		{
			try
			{
				FieldInfo fi = this.pmbStatusEnumType.GetField(field);
				return fi.GetValue(this.pmbStatusEnumType);
			}
			catch (Exception)
			{
				return null;
			}
		}

		public Object getFtDeviceEnumField(String field)
		{
			try
			{
				FieldInfo fi = this.ftDeviceEnumType.GetField(field);
				return fi.GetValue(this.ftDeviceEnumType);
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// Activator.CreateInstance on an enum type yields its default, the member with value 0.
		/// </summary>
		public Object PMB_STATUS
		{
			get 
			{
				try
				{
					return Activator.CreateInstance(this.pmbStatusEnumType);
				}
				catch (Exception exception)
				{
					return null;
				}
			}
		}

		public Object FT_DEVICE
		{
			get 
			{
				try
				{
					return Activator.CreateInstance(this.ftDeviceEnumType);
				}
				catch (Exception exception)
				{
					return null;
				}
			}
		}

		public Object baseClass()
		{
			try
			{
				return Activator.CreateInstance(this.apiType);
			}
			catch (Exception exception)
			{
				return null;
			}
		}

		/// <summary>
		/// Builds an array of device-info nodes that is `length` long, each slot holding that
		/// type's default value. A length of 0 gives an empty array, and an unloaded assembly gives
		/// null.
		/// </summary>
		public Array deviceInfoClass(uint length)
		{
			try
			{
				return Array.CreateInstance(this.assembly.GetType(String.Format("{0}.{1}+{2}", dllNamespace, ClassName, usb2pmb_device_info_node_class_name)), length);
			}
			catch (Exception exception)
			{
				return null;
			}
		}

		/// <summary>
		/// Creates one device-info node from the type cached by init.
		/// </summary>
		public Object deviceInfoClass()
		{
			try
			{
				return Activator.CreateInstance(this.deviceInfoType);
			}
			catch (Exception exception)
			{
				return null;
			}
		}
	}
}

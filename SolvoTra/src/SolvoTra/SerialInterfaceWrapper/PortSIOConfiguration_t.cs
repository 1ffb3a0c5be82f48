/*
 * Describes the SIO settings of a port as five enum values: input threshold, input current
 * strength, input mode, output mode and output slope. Default holds the same values that the
 * parameterless constructor sets, and NotApplicable marks every setting as not applicable. Equals
 * compares all five values and is true only for an object of exactly this runtime type.
 */
using System;

namespace SolvoTra.SerialInterfaceWrapper
{
	[Serializable]
	public class PortSIOConfiguration_t
	{
		/// <summary>
		/// The reference is readonly but the properties have setters, so assigning to a property of
		/// this instance is seen by all code that uses it.
		/// </summary>
		public static readonly PortSIOConfiguration_t Default = new PortSIOConfiguration_t
		{
			DigitalInputThreshold = SerialInterface.E_DI_THRESHOLD_t.TYPE_1,
			DigitalInputCurrentStrength = SerialInterface.E_DI_CURRENT_STRENGTH_t.HIGH,
			DigitalInputMode = SerialInterface.E_DI_MODE_t.FLOATING,
			DigitalOutputMode = SerialInterface.E_DO_MODE_t.NPN,
			DigitalOutputSlope = SerialInterface.E_DO_SLOPE_t.SLOW
		};

		public static readonly PortSIOConfiguration_t NotApplicable = new PortSIOConfiguration_t
		{
			DigitalInputThreshold = SerialInterface.E_DI_THRESHOLD_t.NOT_APPLICABLE,
			DigitalInputCurrentStrength = SerialInterface.E_DI_CURRENT_STRENGTH_t.NOT_APPLICABLE,
			DigitalInputMode = SerialInterface.E_DI_MODE_t.NOT_APPLICABLE,
			DigitalOutputMode = SerialInterface.E_DO_MODE_t.NOT_APPLICABLE,
			DigitalOutputSlope = SerialInterface.E_DO_SLOPE_t.NOT_APPLICABLE
		};

		public SerialInterface.E_DI_THRESHOLD_t DigitalInputThreshold { get; set; }

		public SerialInterface.E_DI_CURRENT_STRENGTH_t DigitalInputCurrentStrength { get; set; }

		public SerialInterface.E_DI_MODE_t DigitalInputMode { get; set; }

		public SerialInterface.E_DO_MODE_t DigitalOutputMode { get; set; }

		public SerialInterface.E_DO_SLOPE_t DigitalOutputSlope { get; set; }

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			// Because the types must match exactly, an instance of a derived class never equals an
			// instance of this class.
			if (obj.GetType() != typeof(PortSIOConfiguration_t))
			{
				return false;
			}

			var to_compare = (PortSIOConfiguration_t)obj;

			return (
				(DigitalInputCurrentStrength == to_compare.DigitalInputCurrentStrength)
				&& (DigitalInputThreshold == to_compare.DigitalInputThreshold)
				&& (DigitalInputMode == to_compare.DigitalInputMode)
				&& (DigitalOutputMode == to_compare.DigitalOutputMode)
				&& (DigitalOutputSlope == to_compare.DigitalOutputSlope));
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Sets the same five values as Default.
		/// </summary>
		public PortSIOConfiguration_t()
		{
			DigitalInputThreshold = SerialInterface.E_DI_THRESHOLD_t.TYPE_1;
			DigitalInputCurrentStrength = SerialInterface.E_DI_CURRENT_STRENGTH_t.HIGH;
			DigitalInputMode = SerialInterface.E_DI_MODE_t.FLOATING;
			DigitalOutputMode = SerialInterface.E_DO_MODE_t.NPN;
			DigitalOutputSlope = SerialInterface.E_DO_SLOPE_t.SLOW;
		}

		public PortSIOConfiguration_t(SerialInterface.E_DI_THRESHOLD_t digitalInputThreshold,
			SerialInterface.E_DI_CURRENT_STRENGTH_t digitalInputCurrentStrength,
			SerialInterface.E_DI_MODE_t diMode,
			SerialInterface.E_DO_MODE_t doMode,
			SerialInterface.E_DO_SLOPE_t doSlope)
		{
			DigitalInputThreshold = digitalInputThreshold;
			DigitalInputCurrentStrength = digitalInputCurrentStrength;
			DigitalInputMode = diMode;
			DigitalOutputMode = doMode;
			DigitalOutputSlope = doSlope;
		}
	}
}

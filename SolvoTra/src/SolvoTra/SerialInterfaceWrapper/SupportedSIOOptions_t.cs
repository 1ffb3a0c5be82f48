/*
 * Lists, for each SIO setting, the enum values a port supports, using five lists that are never
 * null once constructed. Lists passed to the constructor are stored as given rather than copied,
 * and the properties return those same lists. As a result, adding or removing an option through a
 * property changes the list the caller supplied, and the reverse is also true.
 */
using System;
using System.Collections.Generic;

namespace SolvoTra.SerialInterfaceWrapper
{
	[Serializable]
	public class SupportedSIOOptions_t
	{
		private readonly List<SerialInterface.E_DI_MODE_t> _digitalInputModeOptions;
		private readonly List<SerialInterface.E_DO_MODE_t> _digitalOutputModeOptions;
		private readonly List<SerialInterface.E_DO_SLOPE_t> _digitalOutputSlopeOptions;
		private readonly List<SerialInterface.E_DI_THRESHOLD_t> _digitalInputThresholdOptions;
		private readonly List<SerialInterface.E_DI_CURRENT_STRENGTH_t> _digitalInputCurrentStrengthOptions;

		public List<SerialInterface.E_DI_MODE_t> DigitalInputModeOptions { get { return _digitalInputModeOptions; } }

		public List<SerialInterface.E_DO_MODE_t> DigitalOutputModeOptions { get { return _digitalOutputModeOptions; } }
		public List<SerialInterface.E_DO_SLOPE_t> DigitalOutputSlopeOptions { get { return _digitalOutputSlopeOptions; } }
		public List<SerialInterface.E_DI_THRESHOLD_t> DigitalInputThresholdOptions { get { return _digitalInputThresholdOptions; } }
		public List<SerialInterface.E_DI_CURRENT_STRENGTH_t> DigitalInputCurrentStrengthOptions { get { return _digitalInputCurrentStrengthOptions; } }

		/// <summary>
		/// The parameter order differs from the property order, with threshold and current strength
		/// coming before slope; a null argument becomes an empty list.
		/// </summary>
		public SupportedSIOOptions_t(List<SerialInterface.E_DI_MODE_t> digitalInputModeOptions,
			List<SerialInterface.E_DO_MODE_t> digitalOutputModeOptions,
			List<SerialInterface.E_DI_THRESHOLD_t> digitalInputThresholdOptions,
			List<SerialInterface.E_DI_CURRENT_STRENGTH_t> digitalInputCurrentStrengthOptions,
			List<SerialInterface.E_DO_SLOPE_t> digitalOutputSlopeOptions)
		{
			if (digitalInputModeOptions == null)
			{
				_digitalInputModeOptions = new List<SerialInterface.E_DI_MODE_t>();
			}
			else
			{
				_digitalInputModeOptions = digitalInputModeOptions;
			}
			if (digitalOutputModeOptions == null)
			{
				_digitalOutputModeOptions = new List<SerialInterface.E_DO_MODE_t>();
			}
			else
			{
				_digitalOutputModeOptions = digitalOutputModeOptions;
			}
			if (digitalInputThresholdOptions == null)
			{
				_digitalInputThresholdOptions = new List<SerialInterface.E_DI_THRESHOLD_t>();
			}
			else
			{
				_digitalInputThresholdOptions = digitalInputThresholdOptions;
			}
			if (digitalInputCurrentStrengthOptions == null)
			{
				_digitalInputCurrentStrengthOptions = new List<SerialInterface.E_DI_CURRENT_STRENGTH_t>();
			}
			else
			{
				_digitalInputCurrentStrengthOptions = digitalInputCurrentStrengthOptions;
			}
			if (digitalOutputSlopeOptions == null)
			{
				_digitalOutputSlopeOptions = new List<SerialInterface.E_DO_SLOPE_t>();
			}
			else
			{
				_digitalOutputSlopeOptions = digitalOutputSlopeOptions;
			}
		}

		/// <summary>
		/// All five option lists start out empty, so an instance built here supports no option
		/// until items are added through the properties.
		/// </summary>
		public SupportedSIOOptions_t()
		{
			_digitalInputModeOptions = new List<SerialInterface.E_DI_MODE_t>();
			_digitalOutputModeOptions = new List<SerialInterface.E_DO_MODE_t>();
			_digitalInputThresholdOptions = new List<SerialInterface.E_DI_THRESHOLD_t>();
			_digitalInputCurrentStrengthOptions = new List<SerialInterface.E_DI_CURRENT_STRENGTH_t>();
			_digitalOutputSlopeOptions = new List<SerialInterface.E_DO_SLOPE_t>();
		}
	}
}

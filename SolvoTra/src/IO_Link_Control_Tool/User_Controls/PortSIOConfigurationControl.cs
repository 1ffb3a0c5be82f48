/*
 * A user control that shows and edits the SIO settings of the C/Q and I/Q lines of one port, with
 * five combo boxes per line. QuerySupportedOptions asks the master through CIW which values each
 * setting allows and fills the boxes with them. ActualizeState then selects the values the master
 * currently holds. CQSIOConfiguration and IQSIOConfiguration read the selections back as
 * PortSIOConfiguration_t. Call QuerySupportedOptions first, because it fills the boxes and sets
 * _iqLineSupported, which the other members depend on.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using SolvoTra.CommunicationInterfaceWrapper;
using SolvoTra.SerialInterface;
using SolvoTra.SerialInterfaceWrapper;

namespace IO_Link_Control_Tool.User_Controls
{
    /// <summary>
    /// The SIO settings of the C/Q and the I/Q line of one port. The choices are those the master
    /// reports as supported (QuerySupportedOptions); ActualizeState shows the current settings.
    /// </summary>
    public partial class PortSIOConfigurationControl : UserControl
    {
        #region Variables

        private readonly ushort _port;
        /// <summary>
        /// Only QuerySupportedOptions sets this. Until it finds I/Q options, IQSIOConfiguration
        /// returns NotApplicable and ActualizeState leaves the I/Q boxes alone.
        /// </summary>
        private bool _iqLineSupported;

        #endregion

        #region Properties

        /// <summary>
        /// Zero-based port number.
        /// </summary>
        public ushort Port
        {
            get { return _port; }
        }

        public PortSIOConfiguration_t CQSIOConfiguration
        {
            get
            {
                // Each box needs a selected item, which FillChoices provides. A null SelectedItem
                // cannot be unboxed to the enum types in ReadLine.
                return ReadLine(comboBoxCQInputMode, comboBoxCQCurrentStrength, comboBoxCQThreshold, comboBoxCQOutputMode, comboBoxCQSlope);
            }
        }

        /// <summary>
        /// NotApplicable when the port has no I/Q line.
        /// </summary>
        public PortSIOConfiguration_t IQSIOConfiguration
        {
            get
            {
                if (!_iqLineSupported)
                {
                    return PortSIOConfiguration_t.NotApplicable;
                }
                return ReadLine(comboBoxIQInputMode, comboBoxIQCurrentStrength, comboBoxIQThreshold, comboBoxIQOutputMode, comboBoxIQSlope);
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Stores the port only; the master is not contacted until QuerySupportedOptions runs.
        /// </summary>
        public PortSIOConfigurationControl(UInt16 port)
        {
            InitializeComponent();
            _port = port;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Fills the choices from the master; false when the master does not answer.
        /// </summary>
        public bool QuerySupportedOptions()
        {
            SupportedSIOOptions_t cqOptions = null;
            SupportedSIOOptions_t iqOptions = null;
            // A non-OK return and a missing C/Q option set are both treated as no answer. Both
            // group boxes are then disabled, and the boxes keep whatever items they held before.
            if (CIW.SupportedSIOConfigurations_Get(_port, ref cqOptions, ref iqOptions) != CIW.E_CIW_RET.OK || cqOptions == null)
            {
                groupBoxCQLine.Enabled = false;
                groupBoxIQLine.Enabled = false;
                return false;
            }

            FillLine(cqOptions, comboBoxCQInputMode, comboBoxCQCurrentStrength, comboBoxCQThreshold, comboBoxCQOutputMode, comboBoxCQSlope);
            groupBoxCQLine.Enabled = true;

            // Null I/Q options mean the port has no I/Q line. In that case the I/Q boxes are not
            // refilled and their group stays disabled.
            _iqLineSupported = iqOptions != null;
            if (_iqLineSupported)
            {
                FillLine(iqOptions, comboBoxIQInputMode, comboBoxIQCurrentStrength, comboBoxIQThreshold, comboBoxIQOutputMode, comboBoxIQSlope);
            }
            groupBoxIQLine.Enabled = _iqLineSupported;
            return true;
        }

        /// <summary>
        /// Shows the settings the master holds for the port.
        /// </summary>
        public void ActualizeState()
        {
            PortSIOConfiguration_t cqConfiguration = null;
            PortSIOConfiguration_t iqConfiguration = null;
            // On failure the boxes keep their current selections rather than being cleared.
            if (CIW.SIOConfiguration_Get(_port, ref cqConfiguration, ref iqConfiguration) != CIW.E_CIW_RET.OK)
            {
                return;
            }

            if (cqConfiguration != null)
            {
                ShowLine(cqConfiguration, comboBoxCQInputMode, comboBoxCQCurrentStrength, comboBoxCQThreshold, comboBoxCQOutputMode, comboBoxCQSlope);
            }
            // I/Q values are shown only when the last query found an I/Q line, so the display
            // agrees with what IQSIOConfiguration returns.
            if (_iqLineSupported && iqConfiguration != null)
            {
                ShowLine(iqConfiguration, comboBoxIQInputMode, comboBoxIQCurrentStrength, comboBoxIQThreshold, comboBoxIQOutputMode, comboBoxIQSlope);
            }
        }

        #endregion

        #region Private methods

        private static void FillLine(SupportedSIOOptions_t options, ComboBox inputMode, ComboBox currentStrength, ComboBox threshold, ComboBox outputMode, ComboBox slope)
        {
            FillChoices(inputMode, options.DigitalInputModeOptions, E_DI_MODE_t.NOT_APPLICABLE);
            FillChoices(currentStrength, options.DigitalInputCurrentStrengthOptions, E_DI_CURRENT_STRENGTH_t.NOT_APPLICABLE);
            FillChoices(threshold, options.DigitalInputThresholdOptions, E_DI_THRESHOLD_t.NOT_APPLICABLE);
            FillChoices(outputMode, options.DigitalOutputModeOptions, E_DO_MODE_t.NOT_APPLICABLE);
            FillChoices(slope, options.DigitalOutputSlopeOptions, E_DO_SLOPE_t.NOT_APPLICABLE);
        }

        /// <summary>
        /// A setting without supported choices can only be "not applicable".
        /// </summary>
        private static void FillChoices(ComboBox comboBox, IList choices, object notApplicable)
        {
            comboBox.Items.Clear();
            foreach (object choice in choices)
            {
                comboBox.Items.Add(choice);
            }
            // An empty choices list gives a single NOT_APPLICABLE item, so every box holds at
            // least one item. The box is enabled only with two or more items. For example, one
            // supported choice leaves it disabled, since there is nothing to pick.
            if (comboBox.Items.Count == 0)
            {
                comboBox.Items.Add(notApplicable);
            }
            comboBox.Enabled = comboBox.Items.Count > 1;
            // Index 0 is always valid here. The first choice stays selected until ActualizeState
            // picks the master's value.
            comboBox.SelectedIndex = 0;
        }

        private static void ShowLine(PortSIOConfiguration_t configuration, ComboBox inputMode, ComboBox currentStrength, ComboBox threshold, ComboBox outputMode, ComboBox slope)
        {
            Select(inputMode, configuration.DigitalInputMode);
            Select(currentStrength, configuration.DigitalInputCurrentStrength);
            Select(threshold, configuration.DigitalInputThreshold);
            Select(outputMode, configuration.DigitalOutputMode);
            Select(slope, configuration.DigitalOutputSlope);
        }

        /// <summary>
        /// A value the master reports but does not list as supported is added to the choices.
        /// </summary>
        private static void Select(ComboBox comboBox, object value)
        {
            // IndexOf compares with Equals, so a boxed enum value matches an item of the same type
            // and value.
            int index = comboBox.Items.IndexOf(value);
            if (index < 0)
            {
                // Items.Add returns the new item's index, which is selected next. Such a value
                // stays in the list until the next FillChoices clears it.
                index = comboBox.Items.Add(value);
            }
            comboBox.SelectedIndex = index;
        }

        private static PortSIOConfiguration_t ReadLine(ComboBox inputMode, ComboBox currentStrength, ComboBox threshold, ComboBox outputMode, ComboBox slope)
        {
            // Each cast unboxes the selected item. This works because FillChoices and Select only
            // ever add values of that setting's enum type.
            return new PortSIOConfiguration_t
            {
                DigitalInputMode = (E_DI_MODE_t)inputMode.SelectedItem,
                DigitalInputCurrentStrength = (E_DI_CURRENT_STRENGTH_t)currentStrength.SelectedItem,
                DigitalInputThreshold = (E_DI_THRESHOLD_t)threshold.SelectedItem,
                DigitalOutputMode = (E_DO_MODE_t)outputMode.SelectedItem,
                DigitalOutputSlope = (E_DO_SLOPE_t)slope.SelectedItem
            };
        }

        /// <summary>
        /// Shows the enum names as words, e.g. DIGITAL_INPUT as "DIGITAL INPUT".
        /// </summary>
        private void comboBox_Format(object sender, ListControlConvertEventArgs e)
        {
            if (e.ListItem != null)
            {
                // Only the displayed text changes. The item itself stays an enum value, so the
                // casts in ReadLine still succeed.
                e.Value = e.ListItem.ToString().Replace('_', ' ');
            }
        }

        #endregion
    }
}

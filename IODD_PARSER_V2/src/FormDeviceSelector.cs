/*
 * A dialog that lets the user pick a device description file, parses it into an IODD_PARSER_V2,
 * and then serves that parsed model to callers through properties and methods that hand each
 * request on to it. Each time the dialog is shown it clears DeviceSelected and puts the remembered
 * file name in the text box. Select reads the typed path; only on success does it set DialogResult
 * to OK and close, and otherwise it shows the exception text and stays open. A port configuration
 * saves the model and file name with GetDeviceSelectorProperties and brings them back later with
 * SetDeviceSelectorProperties.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace IODD_PARSER_V2
{
    /// <summary>
    /// Selects the device of a port: the user picks its description file, which is read with
    /// IODD_PARSER_V2. DeviceSelected tells after ShowDialog whether a device was chosen.
    /// </summary>
    public partial class FormDeviceSelector : Form
    {
        /// <summary>
        /// What a port configuration keeps of the selection: the read description and its file.
        /// </summary>
        [Serializable]
        public class DeviceSelectorProperties_t
        {
            public IODD_PARSER_V2 iodd;
            public string fileName;
        }

        /// <summary>
        /// The path that was last read successfully or restored. It is null until then, and while
        /// it is null DirectoryPath is null too.
        /// </summary>
        private string _fileName;

        /// <summary>
        /// Set by SelectIODD, by SetDeviceSelectorProperties, or directly by a caller; the
        /// pass-through members below read through it.
        /// </summary>
        public IODD_PARSER_V2 IODD { get; set; }

        /// <summary>
        /// Shown clears this and a successful SelectIODD sets it, so after ShowDialog it tells
        /// whether this particular showing picked a file.
        /// </summary>
        public bool DeviceSelected { get; private set; }

        /// <summary>
        /// The folder of the description file, where its pictures lie.
        /// </summary>
        public string DirectoryPath
        {
            get { return (_fileName == null) ? null : Path.GetDirectoryName(_fileName); }
        }

        public List<Variable_t_v11> variables
        {
            // This and the other pass-through members read the parsed model, so IODD must be set
            // before any of them is used.
            get { return IODD.v11_variable; }
        }

        public List<StdVariable_v11_t> v11_standard_variables
        {
            get { return IODD.v11_stdvariable; }
        }

        public Basic_presentation_data_t Basic
        {
            get { return IODD.Basic; }
        }

        public DeviceProperties_t Properties
        {
            get { return IODD.Properties; }
        }

        public Process_data_collection_t Process_Data_Collection
        {
            get { return IODD.Process_Data_Collection; }
        }

        /// <summary>
        /// The vendor and device id of the description as the direct parameter page 1 holds them,
        /// low octet first (VendorID[0] is the low octet).
        /// </summary>
        public Direct_parameter_page_1_t Direct_parameter_page
        {
            get
            {
                Direct_parameter_page_1_t page = new Direct_parameter_page_1_t();
                // Convert.ToUInt32 parses decimal text. A vendorId of 310 (0x0136) becomes {0x36,
                // 0x01}, and a deviceId of 658188 (0x0A0B0C) becomes {0x0C, 0x0B, 0x0A}.
                page.VendorID = LowOctetFirst(Convert.ToUInt32(Basic.VendorID), 2);
                page.DeviceID = LowOctetFirst(Convert.ToUInt32(Basic.DeviceID), 3);
                return page;
            }
        }

        public FormDeviceSelector()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads the description file; the previous selection stays if it can't be read.
        /// </summary>
        public void SelectIODD(string fileName)
        {
            // The parser is built before any field changes. If it throws (bad path, malformed XML,
            // no DeviceFunction, unknown datatype), IODD, _fileName and DeviceSelected keep their
            // old values.
            IODD = new IODD_PARSER_V2(fileName);
            _fileName = fileName;
            DeviceSelected = true;
        }

        public DeviceSelectorProperties_t GetDeviceSelectorProperties()
        {
            DeviceSelectorProperties_t properties = new DeviceSelectorProperties_t();
            properties.iodd = IODD;
            properties.fileName = _fileName;
            return properties;
        }

        public void SetDeviceSelectorProperties(DeviceSelectorProperties_t properties)
        {
            IODD = properties.iodd;
            _fileName = properties.fileName;
            // A restored configuration that has no parsed model counts as no selection.
            DeviceSelected = IODD != null;
        }

        /// <summary>
        /// The product name of the first variant, or the device name.
        /// </summary>
        public string GetDeviceName()
        {
            return (Basic.device_variants.Count > 0) ? Basic.device_variants[0].ProductName : Basic.Device;
        }

        public StdVariable_v11_t GetV11StdVariableByIndexes(ushort index)
        {
            return IODD.GetStdVariableByIndex(index);
        }

        public Variable_t_v11 GetV11VariableByIndexes(ushort index)
        {
            return IODD.GetDeviceVariableByIndex(index);
        }

        public string GetVariableName(ushort index)
        {
            Variable_t_v11 variable = IODD.GetVariableByIndex(index);
            return (variable == null) ? "-" : variable.name.name;
        }

        public bool isSimpleType(ushort index)
        {
            Variable_t_v11 variable = IODD.GetVariableByIndex(index);
            // Returns false for an unknown index as well as for records and arrays.
            return variable != null && variable.data_type.datatype == E_DATA_TYPE_t.E_DATA_TYPE_SIMPLE;
        }

        public string GetVariableValue(ushort index, ushort subindex)
        {
            return IODD.GetVariableValue(index, subindex);
        }

        public int GetVariableBitLength(ushort index, ushort subindex)
        {
            return IODD.GetVariableBitLength(index, subindex);
        }

        public byte[] GetRawVariableCurrentValue(ushort index, ushort subindex, bool processData)
        {
            return IODD.GetRawVariableCurrentValue(index, subindex, processData);
        }

        public bool SetCurrentValue(ushort index, ushort subindex, string value, bool processData)
        {
            return IODD.SetCurrentValue(index, subindex, value, processData);
        }

        public void FillVariableValueWithReceivedData(byte[] data, int length, ushort index, ushort subindex)
        {
            IODD.FillVariableValueWithReceivedData(data, length, index, subindex);
        }

        public void FillVariableValueWithDefaultData()
        {
            IODD.FillVariableValueWithDefaultData();
        }

        private static byte[] LowOctetFirst(uint value, int octets)
        {
            byte[] result = new byte[octets];
            for (int i = 0; i < octets; i++)
            {
                // Each octet is the value shifted right by 8·i and cut to a byte, so with 2 octets
                // 0x0136 gives 0x36 and then 0x01. Any bits above the requested octets are
                // dropped.
                result[i] = (byte)(value >> (8 * i));
            }
            return result;
        }

        private void FormDeviceSelector_Shown(object sender, EventArgs e)
        {
            // This is reset on every showing, so Cancel or closing the window leaves it false even
            // if an earlier showing selected a device.
            DeviceSelected = false;
            // Prefills the last path; the box stays empty while no file has been selected.
            textBoxFile.Text = _fileName;
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            if (openFileDialogIODD.ShowDialog(this) == DialogResult.OK)
            {
                textBoxFile.Text = openFileDialogIODD.FileName;
            }
        }

        private void buttonSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from parsing is caught below and its message shown, and the dialog
                // stays open for another try.
                SelectIODD(textBoxFile.Text);
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "Device description", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}

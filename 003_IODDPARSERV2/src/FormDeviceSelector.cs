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

        private string _fileName;

        public IODD_PARSER_V2 IODD { get; set; }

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
            get { return IODD.v11_variable; }
        }

        public List<StdVariable_v11_t> v11_standard_variables
        {
            get { return IODD.v11_stdvariable; }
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
            DeviceSelected = IODD != null;
        }

        private void FormDeviceSelector_Shown(object sender, EventArgs e)
        {
            DeviceSelected = false;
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

using System;
using System.Windows.Forms;
using SolvoTra.SerialInterface;

namespace IO_Link_Control_Tool.PortTabPage.Forms
{
    /// <summary>
    /// Chooses what the I/Q line of one port does. ShowDialog returns Yes when the choice is to be
    /// applied; IqBehavior then holds it.
    /// </summary>
    public partial class IQBehaviorForm : Form
    {
        #region Variables

        private readonly ushort _port;
        private E_IQBEHAVIOR_t _iqBehavior = E_IQBEHAVIOR_t.NOTSUPPORTED;

        #endregion

        #region Properties

        /// <summary>
        /// The behaviour last applied with the dialog (not used until then).
        /// </summary>
        public E_IQBEHAVIOR_t IqBehavior
        {
            get { return _iqBehavior; }
        }

        #endregion

        #region Constructor

        public IQBehaviorForm(ushort port)
        {
            InitializeComponent();
            _port = port;
            Text = string.Format("I/Q behavior - Port {0}", _port + 1);
        }

        #endregion

        #region Private methods

        private void IQBehaviorForm_Shown(object sender, EventArgs e)
        {
            radioButtonNotUsed.Checked = _iqBehavior == E_IQBEHAVIOR_t.NOTSUPPORTED;
            radioButtonDigitalInput.Checked = _iqBehavior == E_IQBEHAVIOR_t.DIGITAL_INPUT;
            radioButtonDigitalOutput.Checked = _iqBehavior == E_IQBEHAVIOR_t.DIGITAL_OUTPUT;
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            if (radioButtonDigitalInput.Checked)
            {
                _iqBehavior = E_IQBEHAVIOR_t.DIGITAL_INPUT;
            }
            else if (radioButtonDigitalOutput.Checked)
            {
                _iqBehavior = E_IQBEHAVIOR_t.DIGITAL_OUTPUT;
            }
            else
            {
                _iqBehavior = E_IQBEHAVIOR_t.NOTSUPPORTED;
            }
            DialogResult = DialogResult.Yes;
            Close();
        }

        #endregion
    }
}

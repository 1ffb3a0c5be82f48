/*
 * Shows a master's current IP mode, IPv4 address and MAC address in a dialog and lets the user
 * switch between DHCP and a fixed address. The constructor only stores the three values, and the
 * Load handler copies them into the controls. The DHCP radio button's handler greys out the
 * address box whenever DHCP is chosen. Set parses the typed address, sends the chosen mode through
 * DC2228A.IP_configuration_set and closes the dialog only when that call succeeds.
 */
using System;
using System.Windows.Forms;
using SolvoTra.CommunicationInterfaceWrapper;

namespace IO_Link_Control_Tool
{
  public partial class IPSettings : Form
  {
    bool _fixip;
    byte[] _ipaddress;
    byte[] _macaddress;
    public IPSettings(bool fixip, byte[] ipaddress, byte[] macaddress)
    {
      InitializeComponent();
      _fixip = fixip;
      _ipaddress = ipaddress;
      _macaddress = macaddress;
    }

    private void IPSettings_Load(object sender, EventArgs e)
    {
      // Reads the first four bytes as dotted decimal; the MAC below is six bytes as
      // hyphen-separated two-digit uppercase hex.
      textBoxIP.Text = _ipaddress[0] + "." + _ipaddress[1] + "." + _ipaddress[2] + "." + _ipaddress[3];

      if (_macaddress != null)
      {
        textBoxMACADDRESS.Text = _macaddress[0].ToString("X2") + "-" + _macaddress[1].ToString("X2") + "-" + _macaddress[2].ToString("X2")
            + "-" + _macaddress[3].ToString("X2") + "-" + _macaddress[4].ToString("X2") + "-" + _macaddress[5].ToString("X2");
      }
      else
      {
        textBoxMACADDRESS.Text = "Unable to read";
      }

      
      // Only the DHCP button has a CheckedChanged handler, and checking the fixed button unchecks
      // DHCP, which raises it too; if DHCP was never checked, the address box just keeps its
      // enabled default.
      if (!_fixip)
      {
        radioButtonDHCP.Checked = true;
      }
      else
      {
        radioButtonFIXIP.Checked = true;
      }
    }

    private void radioButtonDHCP_CheckedChanged(object sender, EventArgs e)
    {
      if (radioButtonDHCP.Checked)
      {
        groupBoxAddress.Enabled = false;
      }
      else
      {
        groupBoxAddress.Enabled = true;
      }
    }

    private void buttonClose_Click(object sender, EventArgs e)
    {
      Close();
    }

    private void buttonSet_Click(object sender, EventArgs e)
    {
      bool valid = false;
      byte[] ipaddress = new byte[4];
      
      bool fixip = radioButtonFIXIP.Checked;

      if (radioButtonFIXIP.Checked)
      {
        try
        {
          string[] ipaddressvalues = textBoxIP.Text.Split('.');
          if (ipaddressvalues.Length == 4)
          {
            ipaddress[0] = Convert.ToByte(ipaddressvalues[0]);
            ipaddress[1] = Convert.ToByte(ipaddressvalues[1]);
            ipaddress[2] = Convert.ToByte(ipaddressvalues[2]);
            ipaddress[3] = Convert.ToByte(ipaddressvalues[3]);

            valid = true;
          }
        }
        catch
        {
        }
      }
      else
      {
        // In DHCP mode the array is passed as allocated, without being filled.
        valid = true;
      }

      if (valid)
      {
        bool res = DC2228A.IP_configuration_set(fixip, ipaddress);
        // On failure the dialog stays open so the user can correct the input and try again.
        if (res)
        {
          Close();
        }
        else
        {
          MessageBox.Show("Can't write settings.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
      else
      {
        MessageBox.Show("IP address is invalid.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
  }
}

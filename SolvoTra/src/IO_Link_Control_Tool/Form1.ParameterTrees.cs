/*
 * Lists the IODD parameters of the device chosen in each of five device selectors, suffixed P4 to
 * P8, as text nodes in a matching tree view. Each fill method acts only when its selector reports
 * a device. It then clears its tree and appends one node per standard variable, followed by one
 * node per device-specific variable, so standard entries always come first. A node's text is the
 * variable index as four hex digits in parentheses, then its name, or a dash when the name object
 * is null. A shared AfterSelect handler asks for variable details when a node is selected.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using IODD_PARSER_V2;

namespace IO_Link_Control_Tool
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Tree views P8 down to P4, one per device selector; each fillParameters method writes
        /// only to the tree whose suffix matches its selector, and nothing here creates or places
        /// these controls.
        /// </summary>
        private TreeView treeViewParametersP8;
        private TreeView treeViewParametersP7;
        private TreeView treeViewParametersP6;
        private TreeView treeViewParametersP5;
        private TreeView treeViewParametersP4;

        /// <summary>
        /// Rebuilds the P4 tree from deviceSelectorP4: with a device chosen, the tree ends with one
        /// root node per standard variable plus one per specific variable, and with both lists
        /// empty it ends up empty.
        /// </summary>
        private void fillParametersP4()
        {
            // When no device is selected the method returns without touching the tree, so nodes
            // from an earlier fill stay visible.
            if (deviceSelectorP4.DeviceSelected)
            {
                // Clearing first keeps repeated calls from appending a second copy of every entry.
                treeViewParametersP4.Nodes.Clear();

                // Fill IODD Standard parameters
                for (int i = 0; i < deviceSelectorP4.v11_standard_variables.Count; i++)
                {
                    // X4 pads to four uppercase hex digits, so an index of 24 becomes "(0x0018) ";
                    // an index outside 0 to 65535 makes Convert.ToUInt16 throw, which ends the
                    // fill partway and leaves the nodes already added.
                    string variableInformation = "(0x" + Convert.ToUInt16(deviceSelectorP4.v11_standard_variables[i].std_variable.index).ToString("X4") + ") ";
                    // Only the name object is null-checked; if it exists but its inner name string
                    // is null, concatenation adds nothing and the label ends with the trailing
                    // space, for example "(0x0018) ".
                    if (deviceSelectorP4.v11_standard_variables[i].std_variable.name != null) variableInformation += deviceSelectorP4.v11_standard_variables[i].std_variable.name.name;
                    else variableInformation += "-";

                    // Nodes.Add with a string makes a root-level node with no children, so the
                    // tree is a flat list in loop order.
                    treeViewParametersP4.Nodes.Add(variableInformation);
                }

                // Fill IODD Specific parameters
                for (int i = 0; i < deviceSelectorP4.variables.Count; i++)
                {
                    // Specific variables carry index and name directly rather than through
                    // std_variable, but the label is built the same way and these nodes follow
                    // every standard one.
                    string variableInformation = "(0x" + Convert.ToUInt16(deviceSelectorP4.variables[i].index).ToString("X4") + ") ";
                    if (deviceSelectorP4.variables[i].name != null) variableInformation += deviceSelectorP4.variables[i].name.name;
                    else variableInformation += "-";

                    treeViewParametersP4.Nodes.Add(variableInformation);
                }
            }
        }

        /// <summary>
        /// Same steps as fillParametersP4, reading deviceSelectorP5 and writing
        /// treeViewParametersP5.
        /// </summary>
        private void fillParametersP5()
        {
            if (deviceSelectorP5.DeviceSelected)
            {
                treeViewParametersP5.Nodes.Clear();

                // Fill IODD Standard parameters
                for (int i = 0; i < deviceSelectorP5.v11_standard_variables.Count; i++)
                {
                    string variableInformation = "(0x" + Convert.ToUInt16(deviceSelectorP5.v11_standard_variables[i].std_variable.index).ToString("X4") + ") ";
                    if (deviceSelectorP5.v11_standard_variables[i].std_variable.name != null) variableInformation += deviceSelectorP5.v11_standard_variables[i].std_variable.name.name;
                    else variableInformation += "-";

                    treeViewParametersP5.Nodes.Add(variableInformation);
                }

                // Fill IODD Specific parameters
                for (int i = 0; i < deviceSelectorP5.variables.Count; i++)
                {
                    string variableInformation = "(0x" + Convert.ToUInt16(deviceSelectorP5.variables[i].index).ToString("X4") + ") ";
                    if (deviceSelectorP5.variables[i].name != null) variableInformation += deviceSelectorP5.variables[i].name.name;
                    else variableInformation += "-";

                    treeViewParametersP5.Nodes.Add(variableInformation);
                }
            }
        }

        /// <summary>
        /// Same steps as fillParametersP4, reading deviceSelectorP6 and writing
        /// treeViewParametersP6.
        /// </summary>
        private void fillParametersP6()
        {
            if (deviceSelectorP6.DeviceSelected)
            {
                treeViewParametersP6.Nodes.Clear();

                // Fill IODD Standard parameters
                for (int i = 0; i < deviceSelectorP6.v11_standard_variables.Count; i++)
                {
                    string variableInformation = "(0x" + Convert.ToUInt16(deviceSelectorP6.v11_standard_variables[i].std_variable.index).ToString("X4") + ") ";
                    if (deviceSelectorP6.v11_standard_variables[i].std_variable.name != null) variableInformation += deviceSelectorP6.v11_standard_variables[i].std_variable.name.name;
                    else variableInformation += "-";

                    treeViewParametersP6.Nodes.Add(variableInformation);
                }

                // Fill IODD Specific parameters
                for (int i = 0; i < deviceSelectorP6.variables.Count; i++)
                {
                    string variableInformation = "(0x" + Convert.ToUInt16(deviceSelectorP6.variables[i].index).ToString("X4") + ") ";
                    if (deviceSelectorP6.variables[i].name != null) variableInformation += deviceSelectorP6.variables[i].name.name;
                    else variableInformation += "-";

                    treeViewParametersP6.Nodes.Add(variableInformation);
                }
            }
        }

        /// <summary>
        /// Same steps as fillParametersP4, reading deviceSelectorP7 and writing
        /// treeViewParametersP7.
        /// </summary>
        private void fillParametersP7()
        {
            if (deviceSelectorP7.DeviceSelected)
            {
                treeViewParametersP7.Nodes.Clear();

                // Fill IODD Standard parameters
                for (int i = 0; i < deviceSelectorP7.v11_standard_variables.Count; i++)
                {
                    string variableInformation = "(0x" + Convert.ToUInt16(deviceSelectorP7.v11_standard_variables[i].std_variable.index).ToString("X4") + ") ";
                    if (deviceSelectorP7.v11_standard_variables[i].std_variable.name != null) variableInformation += deviceSelectorP7.v11_standard_variables[i].std_variable.name.name;
                    else variableInformation += "-";

                    treeViewParametersP7.Nodes.Add(variableInformation);
                }

                // Fill IODD Specific parameters
                for (int i = 0; i < deviceSelectorP7.variables.Count; i++)
                {
                    string variableInformation = "(0x" + Convert.ToUInt16(deviceSelectorP7.variables[i].index).ToString("X4") + ") ";
                    if (deviceSelectorP7.variables[i].name != null) variableInformation += deviceSelectorP7.variables[i].name.name;
                    else variableInformation += "-";

                    treeViewParametersP7.Nodes.Add(variableInformation);
                }
            }
        }

        /// <summary>
        /// Same steps as fillParametersP4, reading deviceSelectorP8 and writing
        /// treeViewParametersP8.
        /// </summary>
        private void fillParametersP8()
        {
            if (deviceSelectorP8.DeviceSelected)
            {
                treeViewParametersP8.Nodes.Clear();

                // Fill IODD Standard parameters
                for (int i = 0; i < deviceSelectorP8.v11_standard_variables.Count; i++)
                {
                    string variableInformation = "(0x" + Convert.ToUInt16(deviceSelectorP8.v11_standard_variables[i].std_variable.index).ToString("X4") + ") ";
                    if (deviceSelectorP8.v11_standard_variables[i].std_variable.name != null) variableInformation += deviceSelectorP8.v11_standard_variables[i].std_variable.name.name;
                    else variableInformation += "-";

                    treeViewParametersP8.Nodes.Add(variableInformation);
                }

                // Fill IODD Specific parameters
                for (int i = 0; i < deviceSelectorP8.variables.Count; i++)
                {
                    string variableInformation = "(0x" + Convert.ToUInt16(deviceSelectorP8.variables[i].index).ToString("X4") + ") ";
                    if (deviceSelectorP8.variables[i].name != null) variableInformation += deviceSelectorP8.variables[i].name.name;
                    else variableInformation += "-";

                    treeViewParametersP8.Nodes.Add(variableInformation);
                }
            }
        }

        /// <summary>
        /// Handles AfterSelect by requesting details with the fixed argument 0; neither sender nor
        /// e is read, so the call is the same whichever node or tree raised the event.
        /// </summary>
        private void treeViewParameters_AfterSelect(object sender, TreeViewEventArgs e)
        {
            showVariableDetails(0);
        }
    }
}

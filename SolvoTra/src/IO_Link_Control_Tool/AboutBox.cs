/*
 * Shows the program's about dialog. The designer builds the controls, then the version label is
 * filled at run time from the running assembly.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace IO_Link_Control_Tool
{
    /// <summary>
    /// Name, maker and version of the program.
    /// </summary>
    public partial class AboutBox : Form
    {
        public AboutBox()
        {
            InitializeComponent();

            Version version = Assembly.GetExecutingAssembly().GetName().Version;
            // Only major, minor and build are shown, for example 2.1.5 for version 2.1.5.0.
            labelVersion.Text = string.Format("Version {0}.{1}.{2}", version.Major, version.Minor, version.Build);
        }
    }
}

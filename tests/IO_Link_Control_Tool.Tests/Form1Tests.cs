using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace IO_Link_Control_Tool.Tests
{
    /// <summary>
    /// Form1, the main window of the generation before MainWindow (over ObdaNia), as its old start
    /// ran it: in its own message loop, driven through its own handlers, against the master
    /// simulator.
    /// </summary>
    public class Form1Tests
    {
        [Fact]
        public void Form1ConnectsOverTcpAndShowsTheMasterName()
        {
            MasterSimulator.Master master = new MasterSimulator.Master(4);
            master.Start(0);
            Form1 form = ProgramTest.Open(() => new Form1());
            try
            {
                string masterInfo = (string)form.Invoke((Func<string>)(() =>
                {
                    // Form1 starts with the 8 port master selected and its master menu items
                    // disabled; the simulator has 4 ports, so the 4 port master is chosen through
                    // the handlers of Master > Remove master and Master > Add master > 4 port master.
                    Handler(form, "removeMasterToolStripMenuItem1_Click");
                    Handler(form, "portMasterToolStripMenuItem1_Click");
                    // The connection settings are hidden at the start; the tool bar shows them.
                    Field<ToolStripButton>(form, "toolStripButton1").PerformClick();
                    Field<ComboBox>(form, "comboBoxCommPort").SelectedItem = "TCP/IP";
                    Field<TextBox>(form, "textBoxIPAddress").Text = "127.0.0.1";
                    Field<TextBox>(form, "textBoxIPPort").Text = master.TcpPort.ToString();
                    Field<Button>(form, "buttonConnect").PerformClick();
                    return Field<ToolStripStatusLabel>(form, "toolStripStatusLabelMasterInfo").Text;
                }));

                Assert.Contains("product name: SimMaster", masterInfo);
                Assert.Equal(4, (int)form.Invoke((Func<int>)(() => Field<TabControl>(form, "tabControl").TabPages.Count)));
            }
            finally
            {
                // Closing disconnects from the master and stops Form1's LT demo thread.
                ProgramTest.Close(form);
                master.Stop();
            }
        }

        private static T Field<T>(Form1 form, string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        private static void Handler(Form1 form, string name)
        {
            typeof(Form1).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, EventArgs.Empty });
        }
    }
}

using System;
using System.IO;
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

        [Fact]
        public void DeviceFirmwareHexGapOf64KiBIsPaddedUpToItsPage()
        {
            // Data at 0x10000 (an extended linear address record, then a 4-byte data record)
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".hex");
            File.WriteAllLines(path, new[] { ":020000040001F9", ":04000000DEADBEEFC4", ":00000001FF" });
            object parser = Activator.CreateInstance(typeof(Form1).Assembly.GetType("IO_Link_Control_Tool.SCPSDI_HexParser"));
            Assert.True((bool)parser.GetType().GetMethod("LoadFirmware").Invoke(parser, new object[] { path }));
            File.Delete(path);
            // 512 pages of 128 padding bytes, then the data at the start of page 513
            Assert.Equal(513, (ushort)parser.GetType().GetProperty("NumberOfFlashPages").GetValue(parser));
            object page = parser.GetType().GetMethod("GetFlashPage").Invoke(parser, new object[] { (ushort)512 });
            Assert.Equal(4, (ushort)page.GetType().GetProperty("NumOfBytes").GetValue(page));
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

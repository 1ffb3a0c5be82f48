using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace IO_Link_Control_Tool.Tests
{
    /// <summary>
    /// The program as Program.Main starts it: MainWindow on a message loop, driven through its own
    /// controls and handlers, against the master simulator.
    /// </summary>
    public abstract class ProgramTest : IDisposable
    {
        protected readonly MasterSimulator.Master _master = new MasterSimulator.Master(4);
        protected MainWindow _window;

        /// <summary>
        /// One message loop for the windows of all tests: with a loop per test, Mono's X11 driver
        /// let one loop take the events another one waited for, and a window hung.
        /// </summary>
        private static Control _loop;

        /// <summary>The first exception on the message loop since the window opened (Program.Main hands them to a handler).</summary>
        internal static Exception Failure;

        protected ProgramTest()
        {
            InstallStandardDefinitions();
            _master.Start(0);
            _window = Open(() => new MainWindow());
        }

        /// <summary>Creates a window on the message loop and shows it, as Application.Run does.</summary>
        internal static T Open<T>(Func<T> create) where T : Form
        {
            if (_loop == null)
            {
                ManualResetEvent ready = new ManualResetEvent(false);
                Thread thread = new Thread(() =>
                {
                    Application.ThreadException += (sender, e) => Failure = Failure ?? e.Exception;
                    _loop = new Control();
                    IntPtr handle = _loop.Handle;
                    ready.Set();
                    Application.Run();
                });
                thread.IsBackground = true;
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                ready.WaitOne();
            }
            Failure = null;
            ManualResetEvent shown = new ManualResetEvent(false);
            T form = (T)_loop.Invoke((Func<T>)(() =>
            {
                T created = create();
                created.Shown += (sender, e) => shown.Set();
                created.Show();
                return created;
            }));
            Assert.True(shown.WaitOne(60000), "the window did not open");
            Assert.Null(Failure);
            return form;
        }

        /// <summary>Closes the window; no exception may have reached the message loop meanwhile.</summary>
        internal static void Close(Form form)
        {
            if (!form.IsDisposed)
            {
                form.Invoke((Action)form.Close);
            }
            Assert.Null(Failure);
        }

        /// <summary>
        /// The standard definitions where the program reads them (the README's install step).
        /// </summary>
        private static void InstallStandardDefinitions()
        {
            string standards = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "SolvoTra GmbH", "IO-Link", "Standards");
            Directory.CreateDirectory(standards);
            foreach (string file in Directory.GetFiles(IoddTests.StandardsFolder))
            {
                string target = Path.Combine(standards, Path.GetFileName(file));
                if (!File.Exists(target))
                {
                    File.Copy(file, target);
                }
            }
        }

        /// <summary>Runs on the UI thread, as a user's click does.</summary>
        protected T Ui<T>(Func<T> action)
        {
            return (T)_window.Invoke(action);
        }

        protected void Ui(Action action)
        {
            _window.Invoke(action);
        }

        /// <summary>A control or field of a form, by its name in the form's code.</summary>
        protected static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        protected T Field<T>(string name)
        {
            return Field<T>(_window, name);
        }

        protected void Click(string name)
        {
            Ui(() => Field<ToolStripItem>(name).PerformClick());
        }

        /// <summary>Master ▸ Add master ▸ 4-port master, TCP/IP to the simulator, Connect.</summary>
        protected void Connect()
        {
            Click("portMasterToolStripMenuItem1");
            Ui(() =>
            {
                Field<ComboBox>("comboBoxCommPort").SelectedItem = "TCP/IP";
                Field<TextBox>("textBoxIPAddress").Text = "127.0.0.1";
                Field<TextBox>("textBoxIPPort").Text = _master.TcpPort.ToString();
                Field<Button>("buttonConnect").PerformClick();
            });
            Assert.True(Ui(() => _window.IsConnected));
        }

        public void Dispose()
        {
            try
            {
                Close(_window);
            }
            finally
            {
                _master.Stop();
            }
        }
    }

    public class ProgramTests : ProgramTest
    {
        [Fact]
        public void MainWindowConnectsShowsThePortsAndDisconnects()
        {
            Connect();
            Assert.Equal(4, Ui(() => Field<TabControl>("tabControl").TabPages.Count));
            Assert.Contains("product name: SimMaster", Ui(() => Field<ToolStripStatusLabel>("toolStripStatusLabelMasterInfo").Text));
            TreeNode master = Ui(() => Field<TreeView>("treeViewTopology").Nodes[0].Nodes[0]);
            Assert.Equal("IO-Link 4 port master", master.Text);
            Assert.Equal(4, master.Nodes.Count);

            Click("toolStripButtonDisconnect");
            Assert.False(Ui(() => _window.IsConnected));
            Assert.True(Ui(() => Field<Button>("buttonConnect").Enabled));
        }
    }
}

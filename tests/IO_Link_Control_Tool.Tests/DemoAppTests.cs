/*
 * Starts DemoApp.exe under mono against a four-port simulator with short ISDU answers. It feeds
 * the program a keystroke script on standard input, then checks its output and the simulator's
 * state. The executable is found by walking up from this assembly's folder to the one that holds
 * SolvoTra, using the same build configuration.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace IO_Link_Control_Tool.Tests
{
    /// <summary>
    /// The console program DemoApp, on the native wrapper stand-in, against the master simulator.
    /// </summary>
    public class DemoAppTests
    {
        [Fact]
        public async Task DemoAppSwitchesPortAndWritesAndReadsParameter()
        {
            // DemoApp's advanced settings ask for the short ISDU answer format.
            MasterSimulator.Master master = new MasterSimulator.Master(4) { ShortIsduAnswer = true };
            master.Start(0);
            try
            {
                // DemoApp's output folder: same configuration as this assembly's bin/<configuration>/net48.
                string testDirectory = Path.GetDirectoryName(new Uri(typeof(DemoAppTests).Assembly.CodeBase).LocalPath);
                // The configuration is the folder above net48: for .../bin/Debug/net48 this gives
                // Debug.
                string configuration = Path.GetFileName(Path.GetDirectoryName(testDirectory));
                string root = testDirectory;
                while (!Directory.Exists(Path.Combine(root, "SolvoTra")))
                {
                    root = Path.GetDirectoryName(root);
                }
                string exe = Path.Combine(root, "SolvoTra", "src", "SolvoTra", "SerialInterfaceWrapper_CS_to_C", "bin", configuration, "net48", "DemoApp.exe");
                // The exe path is quoted in case it contains spaces; 4, 20, net and the
                // simulator's address are DemoApp's arguments.
                ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + exe + "\" 4 20 net 127.0.0.1:" + master.TcpPort)
                {
                    UseShellExecute = false,
                    RedirectStandardInput = true,
                    RedirectStandardOutput = true,
                    WorkingDirectory = Path.GetDirectoryName(exe)
                };

                string output;
                using (Process demo = Process.Start(start))
                {
                    // Reading starts before the input is written, so DemoApp can't block on a full
                    // output pipe.
                    Task<string> read = demo.StandardOutput.ReadToEndAsync();
                    // connect, port power off/on, IO-Link, read 0x18, write "HELLO" to it, read it back, quit while connected
                    demo.StandardInput.Write("c\nn\nm\np\ni\nr\n24\n0\ni\nw\n24\n0\ns\nHELLO\ni\nr\n24\n0\nq\n");
                    demo.StandardInput.Close();
                    // A run still going after 30 s is killed before the assertion fails, so no
                    // process is left behind.
                    bool exited = demo.WaitForExit(30000);
                    if (!exited)
                    {
                        demo.Kill();
                    }
                    Assert.True(exited);
                    output = (await read).Replace("\0", "");
                }

                Assert.DoesNotContain("ERROR", output);
                // Splitting on SUCCESS! gives one piece more than there are matches, so 9 pieces
                // mean 8 successes.
                Assert.Equal(8, output.Split(new[] { "SUCCESS!" }, StringSplitOptions.None).Length - 1);
                Assert.Contains("num_of_ports:  4", output);
                Assert.Contains("vendor_name:   SimVendor", output);
                Assert.Contains("product_name:               SimSensor", output);
                // Only the output after the first "(str): ***" is searched, and HELLO must appear
                // there twice.
                int before = output.IndexOf("(str): ***");
                Assert.True(before > 0);
                Assert.Equal(2, output.Substring(before).Split(new[] { "(str): HELLO" }, StringSplitOptions.None).Length - 1);

                // The script leaves the port powered, with HELLO stored at index 0x18 (the 24
                // typed in the script), subindex 0.
                Assert.True(master.Ports[0].Power);
                Assert.Equal(4, master.Ports[0].OperatingMode);
                Assert.Equal("HELLO", Encoding.ASCII.GetString(master.Ports[0].Device.Parameters[MasterSimulator.SimDevice.Key(0x18, 0)]));
            }
            finally
            {
                master.Stop();
            }
        }
    }
}

/*
 * Tests the OPOS utility download, in which FormDownload fetches a maker's file from a URL into
 * the OPOS Util folder and reports the outcome through IsSuccessful. One test drives the main
 * form's menu through FormOpos and checks that the chosen maker's setup program ran and that the
 * install was logged. The other test checks three failing downloads: a file absent from the
 * server, a response cut off mid-body, and a zip whose readme.txt already exists in the target
 * folder.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Print_Delivery_Order.Tests
{
    /// <summary>
    /// All classes in the "Program folder" collection reset the same folder, and xUnit runs tests
    /// in one collection one at a time, not in parallel.
    /// </summary>
    [Collection("Program folder")]
    public class OposTests
    {
        private const string Url = "http://127.0.0.1:8711/Files/OPOS Util";

        /// <summary>
        /// Runs the form modally under TestSupport.AnswerDialogs. IsSuccessful is read before the
        /// using block disposes the form.
        /// </summary>
        private static bool Download(string maker, string url = Url)
        {
            using (FormDownload form = new FormDownload(url, Program.almetraDir + "OPOS Util", maker))
            {
                TestSupport.AnswerDialogs(() => form.ShowDialog());
                return form.IsSuccessful();
            }
        }

        [Fact]
        public void DownloadsInstallsAndStartsTheMakersUtility()
        {
            TestSupport.ResetFolder(1000);
            TestSupport.WriteConfig();
            TestSupport.UseStandIns();
            string programFiles = Program.almetraDir + "Program Files";
            // The ProgramFiles environment variable and Program.programFilesDir both point into
            // the reset folder, so the install's files stay inside it.
            Environment.SetEnvironmentVariable("ProgramFiles", programFiles);
            Program.programFilesDir = programFiles;

            // The callback receives each window that opens during the menu click. For FormOpos it
            // picks maker and model, then presses Select.
            TestSupport.WithFormStart(form => TestSupport.AnswerDialogs(() => TestSupport.Click(form, "installOPOSUtilityToolStripMenuItem_Click"), window =>
            {
                if (window is FormOpos)
                {
                    TestSupport.Get<ComboBox>(window, "cBoxManufacturer").SelectedItem = "Bixolon";
                    TestSupport.Get<ComboBox>(window, "cboxModel").SelectedItem = "BK3-2";
                    TestSupport.Click(window, "btnSelect_Click");
                }
            }));
            // The last line of the log must record the maker's setup program run. Today's program
            // log, named with the yyyyMMdd date, must hold the started-and-exited message.
            Assert.EndsWith("BIXOLON OPOS Setup.exe ran", File.ReadAllLines(TestSupport.StandInLogFile).Last());
            Assert.Contains("OPOS util for Bixolon was started and exited by installer.", File.ReadAllText(Program.logDir + "Print Delivery Order " + DateTime.Now.ToString("yyyyMMdd") + ".log"));
        }

        [Fact]
        public void AMissingInterruptedOrUnextractableDownloadFails()
        {
            TestSupport.ResetFolder(1000);
            Assert.False(Download("Nobody.zip"));

            // Port 0 lets the operating system choose a free port, which is read back from
            // LocalEndpoint.
            TcpListener server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            // This one-shot server reads the request, sends a chunked header and a few body bytes,
            // then closes the connection, so the download ends before the announced chunk is
            // complete.
            new Thread(() =>
            {
                using (TcpClient client = server.AcceptTcpClient())
                {
                    NetworkStream stream = client.GetStream();
                    stream.Read(new byte[4096], 0, 4096);
                    byte[] part = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nTransfer-Encoding: chunked\r\n\r\n186a0\r\nMZ partial");
                    stream.Write(part, 0, part.Length);
                }
            }).Start();
            Assert.False(Download("Setup.exe", "http://127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port));
            server.Stop();

            string files = Program.almetraDir + "files/";
            Directory.CreateDirectory(files);
            using (ZipArchive zip = new ZipArchive(File.Create(files + "Acme.zip"), ZipArchiveMode.Create))
            {
                // The zip holds a 100000-byte Setup.exe under Acme/ and an empty readme.txt at its
                // root.
                using (Stream setup = zip.CreateEntry("Acme/Setup.exe").Open()) setup.Write(new byte[100000], 0, 100000);
                zip.CreateEntry("readme.txt");
            }
            // another maker's utilities left the same readme in the folder
            File.WriteAllText(Program.almetraDir + "OPOS Util/readme.txt", "");
            Assert.False(Download("Acme.zip", new Uri(files).AbsoluteUri.TrimEnd('/')));
        }
    }
}

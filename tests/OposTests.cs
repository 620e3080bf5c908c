using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Print_Delivery_Order.Tests
{
    [Collection("Program folder")]
    public class OposTests
    {
        private const string Url = "http://127.0.0.1:8711/Files/OPOS Util";

        private static bool Download(string maker)
        {
            using (FormDownload form = new FormDownload(Url, Program.almetraDir + "OPOS Util", maker + ".zip"))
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
            Environment.SetEnvironmentVariable("ProgramFiles", programFiles);
            Program.programFilesDir = programFiles;

            TestSupport.WithFormStart(form => TestSupport.AnswerDialogs(() => TestSupport.Click(form, "installOPOSUtilityToolStripMenuItem_Click"), window =>
            {
                if (window is FormOpos)
                {
                    TestSupport.Get<ComboBox>(window, "cBoxManufacturer").SelectedItem = "Bixolon";
                    TestSupport.Get<ComboBox>(window, "cboxModel").SelectedItem = "BK3-2";
                    TestSupport.Click(window, "btnSelect_Click");
                }
            }));
            Assert.EndsWith("BIXOLON OPOS Setup.exe ran", File.ReadAllLines(TestSupport.StandInLogFile).Last());
            Assert.Contains("OPOS util for Bixolon was started and exited by installer.", File.ReadAllText(Program.logDir + "Print Delivery Order " + DateTime.Now.ToString("yyyyMMdd") + ".log"));
        }

        [Fact]
        public void MakerTheServerLacksIsNotDownloaded()
        {
            TestSupport.ResetFolder(1000);
            Assert.False(Download("Nobody"));
        }
    }
}

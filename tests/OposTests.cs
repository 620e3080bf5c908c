using System;
using System.IO;
using System.Linq;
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
            string programFiles = Program.almetraDir + "Program Files";
            Environment.SetEnvironmentVariable("ProgramFiles", programFiles);
            Program.programFilesDir = programFiles;
            string log = Program.almetraDir + "standins.log";
            Environment.SetEnvironmentVariable("STANDIN_LOG", log);

            Assert.True(Download("Bixolon"));
            Assert.True(File.Exists(Program.almetraDir + "OPOS Util/Bixolon/Setup.exe"));
            string util = ClassUtil.StartInstallingOposUtil("Bixolon", "SRP-350III");
            Assert.Equal("OPOS\\BIXOLON OPOS DRIVER\\BIXOLON OPOS Setup.exe", util);
            Assert.True(ClassUtil.StartProcessOposUtil(util));
            Assert.EndsWith("BIXOLON OPOS Setup.exe ran", File.ReadAllLines(log).Last());

            Assert.True(Download("Star Micronics"));
            util = ClassUtil.StartInstallingOposUtil("Star Micronics", "TSP143LAN");
            Assert.Equal("OPOS Util\\Star Micronics\\TSP100_LAN_and_BluetoothSettingTool_V110\\TSP100LAN_BT_Setting.exe", util);
            Assert.True(ClassUtil.StartProcessOposUtil(util));
            Assert.EndsWith("TSP100LAN_BT_Setting.exe ran", File.ReadAllLines(log).Last());
            Assert.Equal("StarMicronics\\PrinterSoftwareformPOP\\PrinterUtility.exe", ClassUtil.StartInstallingOposUtil("Star Micronics", "TSP650II"));
        }

        [Fact]
        public void MakerTheServerLacksIsNotDownloaded()
        {
            TestSupport.ResetFolder(1000);
            Assert.False(Download("Nobody"));
        }
    }
}

// Stand-in for the printer makers' OPOS setup programs and utilities (Windows programs). Every
// ".exe" of a maker's zip is this program. It logs that it ran to STANDIN_LOG (default
// /tmp/pdo-standins.log); run as Setup.exe it also installs the maker's utility, a copy of itself,
// at each path of install.txt beside it, under the ProgramFiles folder.
using System;
using System.IO;

class StandIn
{
    static void Main(string[] args)
    {
        string self = System.Reflection.Assembly.GetEntryAssembly().Location;
        string log = Environment.GetEnvironmentVariable("STANDIN_LOG") ?? "/tmp/pdo-standins.log";
        File.AppendAllText(log, DateTime.Now.ToString("s") + " " + self + " ran" + Environment.NewLine);

        string list = Path.Combine(Path.GetDirectoryName(self), "install.txt");
        if (Path.GetFileName(self) == "Setup.exe" && File.Exists(list))
        {
            foreach (string line in File.ReadAllLines(list))
            {
                if (line.Trim().Length == 0) continue;
                string target = Path.Combine(Environment.GetEnvironmentVariable("ProgramFiles"), line.Trim().Replace('\\', Path.DirectorySeparatorChar));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(self, target, true);
                File.AppendAllText(log, DateTime.Now.ToString("s") + " Setup.exe installed " + target + Environment.NewLine);
            }
        }
    }
}

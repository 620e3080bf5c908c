/*
 * Finds out which entries of a fixed list of executables exist on disk, once, at construction. The
 * constructor walks appPaths by index and checks each path with IsFound. For each hit it records a
 * FoundUtil pairing the name at the same index in appNames with the path string. GetFoundUtilList
 * hands out the result. Because the name is taken by position, the two arrays must keep the same
 * length and order. Files that appear later are not seen by an existing instance.
 */
using System.Collections.Generic;
using System.IO;

namespace Print_Delivery_Order
{
    public class ClassOposInfo
    {
        /// <summary>
        /// Holds only the most recently built entry; the list below is the actual result.
        /// </summary>
        private FoundUtil foundUtil;
        /// <summary>
        /// Initialized up front so that GetFoundUtilList returns an empty list, not null, when
        /// nothing is found.
        /// </summary>
        private List<FoundUtil> foundUtilList = new List<FoundUtil>();
        /// <summary>
        /// Must line up index for index with appPaths, since CreateFoundList reads appNames[i] for
        /// appPaths[i].
        /// </summary>
        private readonly string[] appNames =
            {
                "Epson OPOS for .NET",
                "Epson TMNetConfig",
                "Bixolon OPOS Setup",
                "Bixolon NetConfiguration",
                "Citizen OPOS for .NET 1.14.1.2",
                "Star Micronics mCollection",
                "TSP100LAN Ethernet Setup Tool Ver1.1.0.0",
                "Star OPOS Driver - Ver 1.13.8"
            };

        /// <summary>
        /// Paths starting with "OPOS Util" are looked up under Program.almetraDir, paths starting
        /// with "C:" are used as given, and all others are tried under Program Files and then
        /// Program Files (x86).
        /// </summary>
        private readonly string[] appPaths =
        {
                "EPSON\\OPOS for .NET\\SetupPOS\\Epson.opos.tm.setpos.exe",
                "EPSON\\TMNet WinConfig V3\\TMNetConfig.exe",
                "OPOS\\BIXOLON OPOS DRIVER\\BIXOLON OPOS Setup.exe",
                "C:\\BIXOLON\\Net Configuration Tool\\NetConfiguration.exe",
                "CITIZEN\\CITIZEN Service Objects for .NET\\ConfigurationUtility.exe",
                "StarMicronics\\PrinterSoftwareformPOP\\PrinterUtility.exe",
                "OPOS Util\\Star Micronics\\TSP100_LAN_and_BluetoothSettingTool_V110\\TSP100LAN_BT_Setting.exe",
                "StarMicronics\\SMJ OPOS Register 2009 (Ver1.13.8)\\POSPrinterRegister.exe"
            };

        public ClassOposInfo()
        {
            CreateFoundList();
        }

        private void CreateFoundList()
        {
            for (var i = 0; i < appPaths.Length; i++)
            {
                var appFile = appPaths[i];

                if (IsFound(appFile))
                {
                    // FullPath keeps the path exactly as listed, so relative entries stay relative
                    // rather than holding the directory where the file was found.
                    foundUtil = new FoundUtil()
                    {
                        UtilName = appNames[i],
                        FullPath = appPaths[i]
                    };

                    foundUtilList.Add(foundUtil);
                }
            }
        }

        public List<FoundUtil> GetFoundUtilList()
        {
            // Returns the internal list itself, so a caller that changes it changes what this
            // instance reports.
            return foundUtilList;
        }

        private bool IsFound(string installedAppFile)
        {
            bool found = false;

            if (installedAppFile.StartsWith("OPOS Util"))
            {
                // Uses string concatenation, not Path.Combine, so Program.almetraDir must end with
                // a separator for the path to resolve.
                if (File.Exists(Program.almetraDir + installedAppFile))
                {
                    found = true;
                }
            }
            else if (installedAppFile.StartsWith("C:"))
            {
                // A drive-rooted path is checked as given, with no base directory added.
                if (File.Exists(installedAppFile))
                {
                    found = true;
                }
            }
            else
            {
                // Program Files is tried first and Program Files (x86) only on a miss, e.g.
                // EPSON\TMNet WinConfig V3\TMNetConfig.exe is checked under each in that order.
                if (File.Exists(Path.Combine(Program.programFilesDir, installedAppFile)))
                {
                    found = true;
                }
                else if (File.Exists(Path.Combine(Program.programFilesX86Dir, installedAppFile)))
                {
                    found = true;
                }
            }

            return found;
        }

        public class FoundUtil
        {
            public string UtilName { get; set; }
            public string FullPath { get; set; }
        }
    }
}

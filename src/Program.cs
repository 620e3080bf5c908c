using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;

namespace Print_Delivery_Order
{
    static class Program
    {
        /// <summary>
        /// The Almetra folder: the AlmetraDir setting, or the Almetra folder at the drive root.
        /// </summary>
        public static string almetraDir = GetAlmetraDir();
        public static string pdoDir = almetraDir + @"Application\Print Delivery Order\";
        public static string logDir = pdoDir + @"Log\";
        /// <summary>
        /// Where the printer makers' utilities are installed: the ProgramFiles environment
        /// variables as Windows sets them.
        /// </summary>
        public static string programFilesDir = Environment.GetEnvironmentVariable("ProgramFiles") ?? @"C:\Program Files";
        public static string programFilesX86Dir = Environment.GetEnvironmentVariable("ProgramFiles(x86)") ?? @"C:\Program Files (x86)";

        private static string GetAlmetraDir()
        {
            string ret = ConfigurationManager.AppSettings["AlmetraDir"];
            if (string.IsNullOrEmpty(ret))
            {
                ret = Path.GetPathRoot(AppDomain.CurrentDomain.BaseDirectory) + "Almetra";
            }
            ret = ret.TrimEnd('\\', '/') + @"\";
            return ret;
        }

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormStart());
        }
    }
}

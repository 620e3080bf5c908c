// Plain stand-in for POS for .NET's OPOS receipt printers, which are devices. A logical device is
// set up when a file of its name exists in the folder that the POS_DEVICE_DIR environment variable
// names; printing appends the text to that file and a cut appends a cut line. A name that is not
// set up fails as a real device that the OPOS utility has not configured.
using System;
using System.IO;

namespace Microsoft.PointOfService
{
    public static class DeviceType
    {
        public const string PosPrinter = "PosPrinter";
    }

    public enum PrinterStation
    {
        Receipt
    }

    public class PosControlException : Exception
    {
        public PosControlException(string message) : base(message) { }
    }

    public class DeviceInfo
    {
        internal DeviceInfo(string logicalName, string file)
        {
            LogicalName = logicalName;
            File = file;
        }

        public string LogicalName { get; private set; }
        internal string File { get; private set; }
    }

    public class PosExplorer
    {
        /// <summary>
        /// The set-up device of that logical name, or null when there is none.
        /// </summary>
        public DeviceInfo GetDevice(string type, string logicalName)
        {
            string folder = Environment.GetEnvironmentVariable("POS_DEVICE_DIR");
            if (type != DeviceType.PosPrinter || string.IsNullOrEmpty(folder) || string.IsNullOrEmpty(logicalName))
            {
                return null;
            }

            string file = Path.Combine(folder, logicalName);
            return System.IO.File.Exists(file) ? new DeviceInfo(logicalName, file) : null;
        }

        public PosPrinter CreateInstance(DeviceInfo device)
        {
            if (device == null)
            {
                throw new PosControlException("The logical device is not configured.");
            }
            return new PosPrinter(device);
        }
    }

    public class PosPrinter
    {
        private readonly DeviceInfo device;
        private bool opened;
        private bool claimed;
        private bool enabled;

        internal PosPrinter(DeviceInfo device)
        {
            this.device = device;
        }

        public void Open()
        {
            if (!File.Exists(device.File))
            {
                throw new PosControlException("Device " + device.LogicalName + " is not available.");
            }
            opened = true;
        }

        public void Claim(int timeout)
        {
            if (!opened)
            {
                throw new PosControlException("Device is closed.");
            }
            claimed = true;
        }

        public bool DeviceEnabled
        {
            get { return enabled; }
            set
            {
                if (!claimed)
                {
                    throw new PosControlException("Device is not claimed.");
                }
                enabled = value;
            }
        }

        public void PrintNormal(PrinterStation station, string data)
        {
            CheckEnabled();
            File.AppendAllText(device.File, data);
        }

        public void CutPaper(int percentage)
        {
            CheckEnabled();
            File.AppendAllText(device.File, "-------- cut --------\n");
        }

        public void Release()
        {
            enabled = false;
            claimed = false;
        }

        public void Close()
        {
            Release();
            opened = false;
        }

        private void CheckEnabled()
        {
            if (!enabled)
            {
                throw new PosControlException("Device is not enabled.");
            }
        }
    }
}

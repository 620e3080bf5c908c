using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace Print_Delivery_Order.Tests
{
    /// <summary>
    /// A fresh program folder (the tests' AlmetraDir setting), a configuration, a threshold and a
    /// set-up stand-in printer; then helpers to call the forms' own handlers.
    /// </summary>
    public static class TestSupport
    {
        /// <summary>
        /// The printer stub finds a device by looking for a file with the device's logical name in
        /// this folder, named by POS_DEVICE_DIR.
        /// </summary>
        public static string PrinterDir = "/tmp/pdo-tests/Printers/";
        public const string PrinterName = "KitchenPrinter";
        public const string MailUser = "orders@restaurant.test";
        public const string MailPassword = "secret";
        public const string StandInLogFile = "/tmp/pdo-tests/Almetra/standins.log";

        public static void ResetFolder(decimal threshold)
        {
            // Deletes both folders first, so files and logs from an earlier test are gone before
            // ClassUtil.InitializeProduct runs.
            foreach (string dir in new[] { Program.almetraDir, PrinterDir })
            {
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
            }
            Directory.CreateDirectory(PrinterDir);
            // An empty file is enough for the stub to treat KitchenPrinter as set up. The stub
            // then appends each printout to this file.
            File.WriteAllText(PrinterDir + PrinterName, "");
            Environment.SetEnvironmentVariable("POS_DEVICE_DIR", PrinterDir);
            // If setup reports failure, the test stops here with an InvalidOperationException
            // instead of failing later for an unclear reason.
            Assert(ClassUtil.InitializeProduct());
            File.WriteAllText(Program.pdoDir + "Almetra Print Delivery Order.exe", "");
            AppFile app = JsonConvert.DeserializeObject<AppFile>(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AppFile.json")));
            // The threshold is written with two decimals and the invariant culture, so 12.5m
            // becomes "12.50" whatever the machine's locale.
            app.threshold = threshold.ToString("F2", System.Globalization.CultureInfo.InvariantCulture);
            app.email = "owner@restaurant.test";
            File.WriteAllText(Program.pdoDir + "AppFile.json", JsonConvert.SerializeObject(app));
        }

        public static ClassPrinterInfo WriteConfig(string copyType = "Both", int copies = 1, bool autoConfirm = false)
        {
            ClassPrinterInfo info = new ClassPrinterInfo()
            {
                CompanyName = "Golden Wok",
                CompanyAddress = "5 Oak Ave",
                PhoneNumber = "555-0100",
                WebSite = "goldenwok.test",
                EmailAddress = MailUser,
                EmailPassword = MailPassword,
                PopServer = "127.0.0.1",
                PopPort = 1110,
                UseSSL = false,
                EmailTestPassed = true,
                PrinterTestPassed = true,
                AutoConfirm = autoConfirm,
                Footer = "Thank you!",
                PrinterList = new List<Printer>() { new Printer() { PrinterName = PrinterName, CopyType = copyType, NumberOfCopy = copies, TestPassed = true } }
            };
            File.WriteAllText(Program.pdoDir + "PdoConfig.json", JsonConvert.SerializeObject(info));
            // Runs only after PdoConfig.json has been written to disk.
            ClassUtil.SetPrinterInfoForUtil();
            return info;
        }

        /// <summary>
        /// Loads FormStart as the program does, runs the test on it, then disposes it; its tray
        /// icon is kept from being finalized again when the test domain unloads.
        /// </summary>
        public static void WithFormStart(Action<FormStart> test)
        {
            FormStart form = new FormStart();
            try
            {
                // Passes the form itself as sender, as the framework does when the form loads.
                Call(form, "FormStart_Load", form, EventArgs.Empty);
                test(form);
            }
            finally
            {
                // Reads the icon before Dispose, because the field is read by reflection from a
                // form that is about to be torn down.
                NotifyIcon icon = Get<NotifyIcon>(form, "notifyIcon1");
                form.Dispose();
                GC.SuppressFinalize(icon);
            }
        }

        /// <summary>
        /// Puts the stand-ins of the vendor's programs into the program folder and the browser
        /// stand-ins on PATH, all logging to StandInLogFile in the Almetra folder.
        /// </summary>
        public static void UseStandIns()
        {
            // Goes four folders up from the test binaries to reach the stubs folder.
            string programs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/programs/"));
            // File.Copy without overwrite throws if the file already exists, so ResetFolder must
            // run before this.
            File.Copy(programs + "Updater.exe", Program.pdoDir + "Updater.exe");
            File.Copy(programs + "DeviceList.exe", Program.pdoDir + "DeviceList.exe");
            // Uses ':' as the PATH separator, the Unix form.
            Environment.SetEnvironmentVariable("PATH", programs + "browser:" + Environment.GetEnvironmentVariable("PATH"));
            Environment.SetEnvironmentVariable("STANDIN_LOG", StandInLogFile);
        }

        /// <summary>
        /// The stand-ins' log once it holds the given number of lines, or after five seconds.
        /// </summary>
        public static string StandInLog(int lines)
        {
            string log = "";
            for (int i = 0; i < 50 && log.Split('\n').Length <= lines; i++)
            {
                // Sleeps before the first read, so a call always waits at least 100 ms.
                Thread.Sleep(100);
                log = File.Exists(StandInLogFile) ? File.ReadAllText(StandInLogFile) : "";
            }
            return log;
        }

        public static string Printed()
        {
            return File.ReadAllText(PrinterDir + PrinterName);
        }

        private static void Assert(bool condition)
        {
            if (!condition) throw new InvalidOperationException("Test setup failed.");
        }

        public static object Call(object target, string method, params object[] args)
        {
            MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            try
            {
                // Unwraps TargetInvocationException, so the test sees the handler's own exception
                // type and message.
                return m.Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        public static void Click(object form, string handler)
        {
            // Sends a null sender, so a handler that reads sender would not work through this
            // helper.
            Call(form, handler, null, EventArgs.Empty);
        }

        /// <summary>
        /// Runs the action on this thread while every message box it opens is answered with its
        /// default button (OK) and every other dialog, once shown, is handed to window; returns the
        /// texts the boxes showed.
        /// </summary>
        public static List<string> AnswerDialogs(Action action, Action<Form> window = null)
        {
            List<string> texts = new List<string>();
            List<Form> handed = new List<Form>();
            // A Windows Forms timer ticks on this thread's message loop, and a modal box pumps
            // that loop while action is blocked inside it.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer() { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Message boxes are recognized by the name of their form type. Their text
                    // comes from the msgbox_text field, or from the window title when that field
                    // does not exist.
                    if (box.GetType().Name == "MessageBoxForm")
                    {
                        FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        texts.Add(text == null ? box.Text : (string)text.GetValue(box));
                        box.DialogResult = DialogResult.OK;
                        box.Close();
                    }
                    else if (window != null && box.Modal && box.Visible && !handed.Contains(box))
                    {
                        // Adding the dialog to handed ensures each dialog is passed to window only
                        // once, even though the timer fires every 100 ms.
                        handed.Add(box);
                        // BeginInvoke queues window to run after this tick returns, so the tick
                        // itself never blocks inside the caller's code.
                        box.BeginInvoke(window, box);
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Stops the timer even when action throws, so a later test cannot be affected by
                // this test's dialogs.
                timer.Stop();
                timer.Dispose();
            }
            return texts;
        }
    }
}

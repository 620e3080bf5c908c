/*
 * Holds the shared helpers the rest of the program calls: daily logging, the JSON app file with
 * the threshold and e-mail, SMTP sending and POP3 checks, receipt printing through POS for .NET,
 * saved orders, parsing of Grubhub order e-mails and starting OPOS utilities. Most helpers catch
 * their own exceptions, log them through WriteLogFile and hand back false, zero, null or an empty
 * list instead of throwing. Printing reads the static printerInfo, which stays empty until
 * SetPrinterInfoForUtil loads PdoConfig.json. PrintOrderFromList builds one text per copy with
 * CreateCopy and passes them to PrintToPrinter. The threshold lives in AppFile.json as a
 * two-decimal string and is changed by read-modify-write in ChangeThreshold.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Configuration;
using System.Net.Mail;
using System.Security.Principal;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.PointOfService;
using Newtonsoft.Json;
using OpenPop.Pop3;

namespace Print_Delivery_Order
{
    /// <summary>
    /// The value is written in square brackets on each log line, so lines can be told apart by
    /// kind.
    /// </summary>
    public enum LogAction
    {
        Application,
        Threshold,
        Exception
    }

    public static class ClassUtil
    {
        /// <summary>
        /// Prefixes every POS escape sequence in the printed texts; the codes after it are read by
        /// the printer's service object rather than printed.
        /// </summary>
        private const string ESC = "\x1B";
        /// <summary>
        /// Starts as an empty object so printing code can run before the config is loaded; with no
        /// PrinterList, nothing is printed.
        /// </summary>
        private static ClassPrinterInfo printerInfo = new ClassPrinterInfo();
        /// <summary>
        /// Paths are joined by plain concatenation, so Program.pdoDir must end with a directory
        /// separator; both are fixed once, at type initialization.
        /// </summary>
        private static string appFile = Program.pdoDir + "AppFile.json";
        private static string orderDirectory = Program.pdoDir + @"Orders\";

        /// <summary>
        /// True when the process runs as administrator (under Mono, as root).
        /// </summary>
        public static bool IsAdmin()
        {
            bool ret = false;
            try
            {
                // An exception here, for example where no Windows identity can be read, leaves the
                // result false.
                ret = new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
            }
            catch (Exception ex)
            {
                WriteLogFile("Error on IsAdmin() - " + ex.Message);
            }
            return ret;
        }

        /// <summary>
        /// Creates the folders the program writes into; false when it cannot.
        /// </summary>
        public static bool InitializeProduct()
        {
            bool ret = false;
            try
            {
                // CreateDirectory does nothing for a folder that already exists, so this can run
                // at every start; until logDir exists, WriteLogFile falls back to standard error.
                Directory.CreateDirectory(Program.pdoDir);
                Directory.CreateDirectory(Program.logDir);
                Directory.CreateDirectory(orderDirectory);
                ret = true;
            }
            catch (Exception ex)
            {
                WriteLogFile("Error on InitializeProduct() - " + ex.Message);
            }
            return ret;
        }

        public static void WriteLogFile(string message)
        {
            // The one-argument overload always tags the line as Exception.
            WriteLogFile(LogAction.Exception, message);
        }

        /// <summary>
        /// Appends a line to the program's own daily log, "Print Delivery Order yyyyMMdd.log".
        /// </summary>
        public static void WriteLogFile(LogAction action, string message)
        {
            try
            {
                // The yyyyMMdd part starts a new file each day; the "G" timestamp follows the
                // current culture.
                File.AppendAllText(Program.logDir + "Print Delivery Order " + DateTime.Now.ToString("yyyyMMdd") + ".log",
                    DateTime.Now.ToString("G") + " [" + action + "] " + message + Environment.NewLine);
            }
            catch (Exception ex)
            {
                // Falling back to standard error keeps a logging failure from throwing again
                // inside a caller's catch block.
                Console.Error.WriteLine(action + ": " + message + " (" + ex.Message + ")");
            }
        }

        /// <summary>
        /// Loads PdoConfig.json into the printer settings that orders are printed with.
        /// </summary>
        public static void SetPrinterInfoForUtil()
        {
            try
            {
                // Filling a fresh object and swapping it in only after success keeps the previous
                // settings when the file is missing or malformed; keys absent from the JSON keep
                // ClassPrinterInfo's defaults.
                ClassPrinterInfo info = new ClassPrinterInfo();
                JsonConvert.PopulateObject(File.ReadAllText(Program.pdoDir + "PdoConfig.json"), info);
                printerInfo = info;
            }
            catch (Exception ex)
            {
                WriteLogFile("Error on SetPrinterInfoForUtil() - " + ex.Message);
            }
        }

        internal static AppFile ReadAppFile()
        {
            // No catch here: read and parse errors go to the caller, and each caller shown wraps
            // this call in try/catch.
            return JsonConvert.DeserializeObject<AppFile>(File.ReadAllText(appFile));
        }

        private static void WriteAppFile(AppFile app)
        {
            // Overwrites the whole file, so callers read it, change one field and write it all
            // back to keep the other fields.
            File.WriteAllText(appFile, JsonConvert.SerializeObject(app, Formatting.Indented));
        }

        public static decimal GetCurrentThreshold()
        {
            decimal ret = 0;
            try
            {
                // Invariant culture matches the "F2" invariant format ChangeThreshold writes, so
                // "12.50" reads the same under any locale; a failure returns 0, which looks the
                // same as a real zero threshold.
                ret = Convert.ToDecimal(ReadAppFile().threshold, CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                WriteLogFile(LogAction.Exception, "Error on GetCurrentThreshold() - " + ex.Message);
            }
            return ret;
        }

        /// <summary>
        /// Adds amount to the threshold (a negative amount lowers it), stores it and logs a
        /// Threshold record; true when the new threshold is stored.
        /// </summary>
        internal static bool ChangeThreshold(string action, string coin, string address, decimal amount)
        {
            bool ret = false;
            try
            {
                AppFile app = ReadAppFile();
                // For example, a stored "10.00" with amount -3.50 gives 6.50, saved as "6.50"; the
                // record below logs amount 3.50 and action Reduce.
                decimal newThreshold = Convert.ToDecimal(app.threshold, CultureInfo.InvariantCulture) + amount;
                app.threshold = newThreshold.ToString("F2", CultureInfo.InvariantCulture);
                WriteAppFile(app);
                // The threshold counts as changed once the file is written; the record below only
                // logs the change.
                ret = true;

                Threshold record = new Threshold()
                {
                    station = Environment.MachineName,
                    time = DateTime.Now.ToString("G"),
                    action = action,
                    coin = coin,
                    address = address,
                    amount = Math.Abs(amount),
                    newThreshold = newThreshold
                };
                WriteLogFile(LogAction.Threshold, JsonConvert.SerializeObject(record));
            }
            catch (Exception ex)
            {
                WriteLogFile(LogAction.Exception, "Error on " + action + " threshold - " + ex.Message);
            }
            return ret;
        }

        /// <summary>
        /// Lowers the threshold by an order's total; true when the new threshold is stored.
        /// </summary>
        public static bool ReduceAmount(decimal amount)
        {
            // An order total of 12.30 becomes -12.30, lowering the threshold by that much.
            return ChangeThreshold("Reduce", null, null, -amount);
        }

        public static string GetUserEmail()
        {
            string ret = null;
            try
            {
                // Null both on a read failure and when the app file has no e-mail.
                ret = ReadAppFile().email;
            }
            catch (Exception ex)
            {
                WriteLogFile("Error on GetUserEmail() - " + ex.Message);
            }
            return ret;
        }

        public static void SetUserEmail(string email)
        {
            try
            {
                AppFile app = ReadAppFile();
                app.email = email;
                WriteAppFile(app);
            }
            catch (Exception ex)
            {
                WriteLogFile("Error on SetUserEmail() - " + ex.Message);
            }
        }

        /// <summary>
        /// Sends an HTML e-mail through the SMTP server of the settings (system.net/mailSettings).
        /// </summary>
        public static bool SendMail(string to, string subject, string body)
        {
            bool ret = false;
            try
            {
                // Only the sender address and the network host and port are taken from this
                // section and passed on here.
                SmtpSection smtp = (SmtpSection)ConfigurationManager.GetSection("system.net/mailSettings/smtp");
                using (MailMessage mail = new MailMessage(smtp.From, to, subject, body))
                using (SmtpClient client = new SmtpClient(smtp.Network.Host, smtp.Network.Port))
                {
                    // The body is sent as HTML, so callers pass markup rather than plain text.
                    mail.IsBodyHtml = true;
                    client.Send(mail);
                }
                ret = true;
            }
            catch (Exception ex)
            {
                WriteLogFile("Error on SendMail() - " + ex.Message);
            }
            return ret;
        }

        /// <summary>
        /// Logs in to the POP3 mailbox and reads its message count; true when that works.
        /// </summary>
        public static bool IsValidEmail(string server, int port, bool useSsl, string address, string password)
        {
            bool ret = false;
            using (Pop3Client client = new Pop3Client())
            {
                try
                {
                    client.Connect(server, port, useSsl);
                    client.Authenticate(address, password);
                    // Issuing a command after login shows the session actually works, not just
                    // that the credentials were accepted.
                    client.GetMessageCount();
                    client.Disconnect();
                    ret = true;
                }
                catch (Exception ex)
                {
                    WriteLogFile("Error on IsValidEmail() - " + ex.Message);
                }
            }
            return ret;
        }

        /// <summary>
        /// True when BlockedList.dat holds the customer in a line's name field, in any case.
        /// </summary>
        public static bool IsBlockedCustomer(string customer)
        {
            bool ret = false;
            try
            {
                // A null customer, or no list file, returns false without reading anything; the
                // file is read again on every call.
                if (customer != null && File.Exists(Program.logDir + "BlockedList.dat"))
                {
                    foreach (string line in File.ReadAllLines(Program.logDir + "BlockedList.dat"))
                    {
                        // For a line "a @ b @ John Smith", entries[2] is " John Smith", which
                        // matches "john smith" after trimming and case-insensitive comparison;
                        // lines with fewer than three fields are skipped.
                        string[] entries = line.Split('@');
                        if (entries.Length > 2 && string.Equals(entries[2].Trim(), customer.Trim(), StringComparison.OrdinalIgnoreCase))
                        {
                            ret = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WriteLogFile("Error on IsBlockedCustomer() - " + ex.Message);
            }
            return ret;
        }

        /// <summary>
        /// Prints the order on every printer of the configuration, each by its copy type and
        /// number of copies; true when at least one printer printed it.
        /// </summary>
        public static bool PrintOrderFromList(Order order)
        {
            bool ret = false;
            // With no printers configured, nothing prints and the result is false.
            if (printerInfo.PrinterList != null)
            {
                foreach (Printer printer in printerInfo.PrinterList)
                {
                    List<string> copies = new List<string>();
                    int kitchenCopies = 0;
                    int customerCopies = 0;
                    // Customer prints NumberOfCopy customer copies, Kitchen prints NumberOfCopy
                    // kitchen copies, and any other type prints NumberOfCopy kitchen copies plus
                    // one customer copy; for example "Both" with 2 copies gives three texts.
                    if (printer.CopyType == "Customer")
                    {
                        customerCopies = printer.NumberOfCopy;
                    }
                    else if (printer.CopyType == "Kitchen")
                    {
                        kitchenCopies = printer.NumberOfCopy;
                    }
                    else
                    {
                        kitchenCopies = printer.NumberOfCopy;
                        customerCopies = 1;
                    }

                    // Kitchen copies come first, then customer copies, all sent in one printer
                    // session.
                    for (int i = 0; i < kitchenCopies; i++)
                    {
                        copies.Add(CreateCopy(order, true));
                    }
                    for (int i = 0; i < customerCopies; i++)
                    {
                        copies.Add(CreateCopy(order, false));
                    }

                    // One printer succeeding is enough for true; a failing printer is logged and
                    // the remaining printers are still tried.
                    if (PrintToPrinter(printer.PrinterName, copies))
                    {
                        ret = true;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// One copy: kitchen copies carry the menu in large font, customer copies the menu in small
        /// font with the company's address, phone, web site and footer.
        /// </summary>
        private static string CreateCopy(Order order, bool kitchen)
        {
            StringBuilder sb = new StringBuilder();
            // Every copy opens with the company name, centred and bold.
            sb.Append(ESC + "|cA" + ESC + "|bC" + printerInfo.CompanyName + "\n");
            if (!kitchen)
            {
                sb.Append(ESC + "|cA" + printerInfo.CompanyAddress + "\n");
                sb.Append(ESC + "|cA" + printerInfo.PhoneNumber + "\n");
                if (!string.IsNullOrEmpty(printerInfo.WebSite))
                {
                    sb.Append(ESC + "|cA" + printerInfo.WebSite + "\n");
                }
            }
            sb.Append(ESC + "|cA" + (kitchen ? "KITCHEN COPY" : "CUSTOMER COPY") + "\n\n");
            sb.Append(ESC + "|bC" + order.DeliveryCompany + " Order: " + order.OrderId + "\n");
            sb.Append("Customer: " + order.Customer + "\n");
            sb.Append(ESC + "|bC" + (order.Prepaid ? "PREPAID" : "NOT PREPAID") + "\n");
            // The warning appears only when AutoConfirm is on; the blocked list is read again for
            // each copy.
            if (printerInfo.AutoConfirm && IsBlockedCustomer(order.Customer))
            {
                sb.Append(ESC + "|bC*** NOT CONFIRMED: customer is on Do Not Confirm list ***\n");
            }
            sb.Append("\n");
            foreach (string line in order.Lines)
            {
                // Kitchen lines use a larger character size, customer lines normal size; the ESC
                // "|N" at the end resets the style so it does not carry into the next line.
                sb.Append((kitchen ? ESC + "|4C" : ESC + "|1C") + line + ESC + "|N\n");
            }
            if (!kitchen && !string.IsNullOrEmpty(printerInfo.Footer))
            {
                sb.Append("\n" + ESC + "|cA" + printerInfo.Footer + "\n");
            }
            sb.Append("\n\n");
            return sb.ToString();
        }

        /// <summary>
        /// Opens the logical device and prints each text with a cut after it.
        /// </summary>
        private static bool PrintToPrinter(string printerName, List<string> texts)
        {
            bool ret = false;
            PosPrinter printer = null;
            try
            {
                PosExplorer explorer = new PosExplorer();
                // The device is looked up by the printer's logical name from the config.
                printer = explorer.CreateInstance(explorer.GetDevice(DeviceType.PosPrinter, printerName));
                // Open, Claim and DeviceEnabled must happen in this order before printing; Claim
                // waits up to 1000 ms for exclusive access.
                printer.Open();
                printer.Claim(1000);
                printer.DeviceEnabled = true;
                foreach (string text in texts)
                {
                    printer.PrintNormal(PrinterStation.Receipt, text);
                    // Cutting after each text separates the copies, so each one tears off on its
                    // own.
                    printer.CutPaper(100);
                }
                ret = true;
            }
            catch (Exception ex)
            {
                WriteLogFile("Error on printing to " + printerName + " - " + ex.Message);
            }
            finally
            {
                if (printer != null)
                {
                    // Closing in finally releases the device after a failure too; an error while
                    // closing is dropped so it cannot change the result.
                    try { printer.Close(); } catch { }
                }
            }
            return ret;
        }

        /// <summary>
        /// Prints the lines on the kitchen printers (copy type Kitchen or Both).
        /// </summary>
        public static void PrintLinesToKptr(string lines)
        {
            if (printerInfo.PrinterList != null)
            {
                foreach (Printer printer in printerInfo.PrinterList)
                {
                    // Only the literal types Kitchen and Both print here, whereas
                    // PrintOrderFromList gives any type other than Customer and Kitchen kitchen
                    // copies.
                    if (printer.CopyType == "Kitchen" || printer.CopyType == "Both")
                    {
                        // Each printer gets its own open-print-close session, and its result is
                        // not used.
                        PrintToPrinter(printer.PrinterName, new List<string>() { ESC + "|bC" + lines + "\n\n\n" });
                    }
                }
            }
        }

        public static bool PrintTestString(string printerName)
        {
            return PrintToPrinter(printerName, new List<string>() { ESC + "|cA" + ESC + "|bCPrint Delivery Order test\n" + ESC + "|cA" + printerName + "\n" + DateTime.Now.ToString("G") + "\n\n\n" });
        }

        /// <summary>
        /// Keeps the order for reprint as JSON in the Orders folder of Program.pdoDir.
        /// </summary>
        public static void SaveOrder(Order order)
        {
            try
            {
                // The file name is the delivery company and order id, so saving the same order
                // again overwrites its earlier file.
                File.WriteAllText(orderDirectory + order.DeliveryCompany + " " + order.OrderId + ".json", JsonConvert.SerializeObject(order, Formatting.Indented));
            }
            catch (Exception ex)
            {
                WriteLogFile("Error on SaveOrder() - " + ex.Message);
            }
        }

        /// <summary>
        /// The saved orders, newest first.
        /// </summary>
        public static List<Order> GetSavedOrders()
        {
            List<Order> ret = new List<Order>();
            try
            {
                // Sorting by last write time puts a re-saved order back at the front; a file that
                // fails to parse ends the loop, and the orders read before it are still returned.
                foreach (FileInfo file in new DirectoryInfo(orderDirectory).GetFiles("*.json").OrderByDescending(f => f.LastWriteTime))
                {
                    ret.Add(JsonConvert.DeserializeObject<Order>(File.ReadAllText(file.FullName)));
                }
            }
            catch (Exception ex)
            {
                WriteLogFile("Error on GetSavedOrders() - " + ex.Message);
            }
            return ret;
        }

        /// <summary>
        /// Appends the Grubhub e-mail's items: quantity and item, options and instructions as
        /// "- ..." lines, and the napkins-and-utensils request.
        /// </summary>
        public static List<string> CreateOrderFromHtml(List<string> fmtSList, string htmlString)
        {
            string quantity = null;
            // Group 1 is the div class and group 2 its inner HTML; Singleline lets the content
            // span lines, and the lazy match stops at the first closing div.
            foreach (Match m in Regex.Matches(htmlString, "<div class=\"(quantity|item-name|item-option|item-instructions)\"[^>]*>(.*?)</div>", RegexOptions.Singleline | RegexOptions.IgnoreCase))
            {
                string text = FormStart.HtmlToPlainText(m.Groups[2].Value).Trim();
                switch (m.Groups[1].Value.ToLower())
                {
                    case "quantity":
                        // The quantity is held until the next item-name, which is printed with it.
                        quantity = text;
                        break;
                    case "item-name":
                        // Quantity "2" followed by item-name "Pad Thai" gives "2 Pad Thai"; with
                        // no quantity before it, the null concatenates as empty and gives " Pad
                        // Thai".
                        fmtSList.Add(quantity + " " + text);
                        quantity = null;
                        break;
                    default:
                        fmtSList.Add("- " + text);
                        break;
                }
            }

            // Searched anywhere in the whole HTML, regardless of case, and added once at the end.
            if (htmlString.ToLower().Contains("include napkins"))
            {
                fmtSList.Add("Include napkins and utensils");
            }
            return fmtSList;
        }

        /// <summary>
        /// True for the characters a total such as "$75.00" is made of.
        /// </summary>
        public static bool IsNumberChar(char c)
        {
            bool ret = false;
            // Every character of "$1,075.00" passes; a minus sign or a space does not.
            if (char.IsDigit(c) || c == '$' || c == '.' || c == ',')
            {
                ret = true;
            }
            return ret;
        }

        public static bool IsAlpha(string target)
        {
            bool ret = false;
            // Only ASCII letters pass; an empty string fails because the pattern needs at least
            // one letter.
            if (Regex.IsMatch(target, @"^[a-zA-Z]+$"))
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// The next free business id on the host database.
        /// </summary>
        public static string GetNewBusinessId()
        {
            // COALESCE makes an empty table yield 1; an unreachable host yields null, as
            // GetDataValueHost returns then.
            return DBClass.GetDataValueHost("SELECT COALESCE(MAX(ID), 0) + 1 FROM tblBUSINESS");
        }

        /// <summary>
        /// Resolves a utility path by ClassOposInfo's prefix rules, starts it and waits for it to
        /// exit; true when it ran.
        /// </summary>
        public static bool StartProcessOposUtil(string utilPath)
        {
            bool ret = false;
            string file = null;
            try
            {
                // "OPOS Util\..." resolves under Program.almetraDir, a path starting "C:" is used
                // as given, and anything else is looked up under Program Files, then Program Files
                // (x86).
                if (utilPath.StartsWith("OPOS Util"))
                {
                    file = Program.almetraDir + utilPath;
                }
                else if (utilPath.StartsWith("C:"))
                {
                    file = utilPath;
                }
                else if (File.Exists(Path.Combine(Program.programFilesDir, utilPath)))
                {
                    file = Path.Combine(Program.programFilesDir, utilPath);
                }
                else
                {
                    // The x86 path is not checked for existence; a missing file fails at Start, is
                    // logged and returns false.
                    file = Path.Combine(Program.programFilesX86Dir, utilPath);
                }

                using (Process p = new Process())
                {
                    p.StartInfo.FileName = file;
                    p.StartInfo.UseShellExecute = false;
                    p.Start();
                    // Blocks the calling thread until the utility exits; its exit code is not
                    // checked, so any run that starts and ends returns true.
                    p.WaitForExit();
                }
                ret = true;
            }
            catch (Exception ex)
            {
                WriteLogFile("Error on StartProcessOposUtil() " + file + " - " + ex.Message);
            }
            return ret;
        }

        /// <summary>
        /// Runs the maker's Setup.exe from its OPOS Util folder and waits for it, then returns the
        /// utility to start in ClassOposInfo's form; null when there is none.
        /// </summary>
        public static string StartInstallingOposUtil(string maker, string model)
        {
            string ret = null;
            try
            {
                // Setup.exe is run only if it exists in the maker's folder; the utility search
                // below runs either way.
                string setup = Program.almetraDir + @"OPOS Util\" + maker + @"\Setup.exe";
                if (File.Exists(setup))
                {
                    using (Process p = new Process())
                    {
                        p.StartInfo.FileName = setup;
                        p.StartInfo.UseShellExecute = false;
                        p.Start();
                        p.WaitForExit();
                    }
                }

                // For Star Micronics, model "TSP143LAN" selects only TSP100LAN tools; a null model
                // throws here and the result is null.
                bool tsp100Lan = maker == "Star Micronics" && model.StartsWith("TSP1") && model.Contains("LAN");
                foreach (ClassOposInfo.FoundUtil util in new ClassOposInfo().GetFoundUtilList())
                {
                    bool isTsp100Tool = util.UtilName.StartsWith("TSP100LAN");
                    bool found = false;
                    if (tsp100Lan)
                    {
                        found = isTsp100Tool;
                    }
                    else
                    {
                        // Other makers match on the first word of their name, so "Star Micronics"
                        // looks for names starting "Star", with TSP100LAN tools excluded.
                        found = !isTsp100Tool && util.UtilName.StartsWith(maker.Split(' ')[0]);
                    }
                    if (found)
                    {
                        // The first match in GetFoundUtilList's order wins.
                        ret = util.FullPath;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                WriteLogFile("Error on StartInstallingOposUtil() - " + ex.Message);
            }
            return ret;
        }
    }
}

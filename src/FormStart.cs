/*
 * Runs a tray window that polls a POP3 mailbox every five seconds for delivery-service order
 * emails from DoorDash and Grubhub. Each new order from the current day becomes printable lines,
 * which are printed, logged to a per-day file, saved, and optionally confirmed through a link
 * taken from the email. On load the form checks for another running copy, product initialization,
 * the installed executable and the JSON config, and starts polling only when the email and printer
 * tests have passed. SearchOrder passes data to its helpers through fields (printerInfo, order,
 * confirmLink, the PDF-derived number and name, and the static customer), so ConfirmOrder and the
 * PDF parser depend on values SearchOrder has just set. Each newly printed order reduces a
 * threshold balance, and polling runs only while that balance is above zero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.parser;
using Newtonsoft.Json;
using OpenPop.Pop3;
using System.Text.RegularExpressions;
using System.Text;
using System.Threading.Tasks;
using System.Threading;
using Microsoft.PointOfService;

namespace Print_Delivery_Order
{
    /// <summary>
    /// Besides the UI wiring, the form owns the poll timer and all order-parsing state. Handlers
    /// run on the UI thread except the About and Report dialogs, which start their own threads.
    /// </summary>
    public class FormStart : Form
    {
        public FormStart()
        {
            // Builds the controls only. The startup checks live in FormStart_Load, which runs
            // after the constructor when the form is first shown.
            InitializeComponent();
        }

        /// <summary>
        /// Shared by WriteDeliveryLog and IsLogged. Each call assigns the stream it opens and
        /// closes or disposes it before returning, so no file stays open between calls.
        /// </summary>
        private static StreamWriter LogWriter = null;
        private static StreamReader LogReader = null;

        /// <summary>
        /// Created by SetTimer and null until then; StartTimer, StopTimer, the toggle button and
        /// FormClosing all check for null before using it.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        /// <summary>
        /// Both folder values are joined to file names by plain string concatenation, so each must
        /// end with a directory separator.
        /// </summary>
        private string rootDirectory = Program.pdoDir;
        private string logDirectory = Program.logDir;
        private string pdoConfigFile = "PdoConfig.json";
        private string applicationFile = "Almetra Print Delivery Order.exe";
        /// <summary>
        /// Static and overwritten by every parsed order. SearchOrder sets it and ConfirmOrder reads
        /// it to decide whether to skip confirmation, so it holds the most recently parsed
        /// customer.
        /// </summary>
        private static string customer = null;
        private Order order;
        /// <summary>
        /// Remaining balance loaded by UpdateThreshold. It starts at 0, and Timer_Tick polls only
        /// while the balance is above 0.
        /// </summary>
        private decimal threshold = 0;
        /// <summary>
        /// Checked on load to decide whether the configuration dialog may be offered, and again
        /// before installing OPOS utilities.
        /// </summary>
        private bool isAdmin = false;
        /// <summary>
        /// Replaced by a fresh object every time ReadJson runs, which IsAllSet does on each start
        /// attempt.
        /// </summary>
        private ClassPrinterInfo printerInfo = new ClassPrinterInfo();

        /// <summary>
        /// Set by SearchOrder only when AutoConfirm is on and the run is not a reprint.
        /// ConfirmOrder requests whatever value the field holds at that moment.
        /// </summary>
        private string confirmLink = null;
        /// <summary>
        /// Both start as the subject's order number and customer. CreateOrderFormatUsingItext
        /// overwrites them when the PDF text yields values.
        /// </summary>
        private string doorDashOrderNumberFromPdf = null;
        private string doorDashCustomerNameFromPdf = null;

        /// <summary>
        /// Set once the low-balance email has gone out and never cleared, so at most one notice is
        /// sent per run of the application.
        /// </summary>
        private bool noticeSent = false;

        /// <summary>
        /// Reads the balance, shows it with two decimals (49.2 shows as 49.20) and logs it. Called
        /// on load, after each printed order that ReduceAmount accepts, and after both threshold
        /// dialogs.
        /// </summary>
        private void UpdateThreshold()
        {
            // read current threshold amount
            threshold = ClassUtil.GetCurrentThreshold();
            thresholdLabel.Text = "Threshold " + threshold.ToString("F2");
            ClassUtil.WriteLogFile(LogAction.Threshold, "Current threshold amount is " + threshold.ToString("F2"));

            // send email if it is below $500
            if (threshold<500)
            {
                if(!noticeSent)
                {
                    // The mail is sent on a pool thread, but Wait blocks the UI thread until
                    // sending finishes. An exception from SendMail comes out of Wait wrapped in an
                    // AggregateException.
                    Task t = Task.Run(() => ClassUtil.SendMail(ClassUtil.GetUserEmail(), "Print Delivery Order", "Threshold is too low: " + threshold.ToString("F2") + "<br>To purchase threshold, go to [Help] - [Threshold].<br>When threshold amount reaches to 0, application will not print order."));
                    t.Wait();

                    noticeSent = true;
                }
            }
        }

        /// <summary>
        /// Startup order: single-instance check, admin flag, product initialization, timer
        /// creation, executable check, threshold load, then a start attempt. Any failed check shows
        /// a message and closes the form.
        /// </summary>
        private void FormStart_Load(object sender, EventArgs e)
        {
            // GetProcessesByName also returns this process, so more than one match means another
            // copy is already running.
            if (IsRunning("Almetra Print Delivery Order"))
            {
                MessageBox.Show("Another instance of application is already running. Please check Windows System Tray. Application is closing now.", "Print Delivery Order");
                Close();
            }
            else
            {
                isAdmin = ClassUtil.IsAdmin();

                if (ClassUtil.InitializeProduct())
                {
                    // SetTimer must run before StartTimer, because StartTimer does nothing while
                    // the timer is null.
                    SetTimer();

                    if (IsApplicationFileExists())
                    {
                        UpdateThreshold();

                        // Succeeds only when IsAllSet passes: the config file exists, lists at
                        // least one printer, and has both its email and printer tests marked
                        // passed.
                        if (StartTimer())
                        {
                            ClassUtil.SetPrinterInfoForUtil();
                        }
                        else
                        {
                            // An administrator gets the configuration dialog and one more start
                            // attempt. If that attempt fails too, the window stays open with
                            // polling off. A non-administrator is told to restart, and the form
                            // closes.
                            if (isAdmin)
                            {
                                if (SetConfig())
                                {
                                    if (StartTimer())
                                    {
                                        ClassUtil.SetPrinterInfoForUtil();
                                    }
                                }
                            }
                            else
                            {
                                MessageBox.Show("Restart application as Administrator to configure parameters. Application is closing now.", "Print Delivery Order");
                                StopTimer();
                                Close();
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Application was not installed correctly. Run Almetra Web Installer as administrator. Application is closing now.", "Print Delivery Order");
                        Close();
                    }
                }
                else
                {
                    MessageBox.Show("Failed to initialize product. Closing now.");
                    Close();
                }
            }
        }

        /// <summary>
        /// Confirms the order held in confirmLink unless ClassUtil.IsBlockedCustomer flags the
        /// static customer. It must run right after SearchOrder sets both fields for the same
        /// order.
        /// </summary>
        private void ConfirmOrder()
        {
            if (!ClassUtil.IsBlockedCustomer(customer))
            {
                // Sets TLS 1.2 for the whole process before the request; SearchOrder sets the same
                // value before connecting to POP3.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                using (WebClient wc = new WebClient())
                {
                    try
                    {
                        // The response body is discarded because only making the request matters.
                        // Any failure is written to the log and otherwise ignored.
                        wc.DownloadString(confirmLink);
                    }
                    catch (Exception ex)
                    {
                        ClassUtil.WriteLogFile("Error on ConfirmOrder() - " + ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Launches a program from the install folder without the shell, for example "Updater.exe"
        /// or "DeviceList.exe". A launch error is shown in a message box rather than thrown.
        /// </summary>
        private void StartProcess(string fileName)
        {
            try
            {
                Process p = new Process();
                p.StartInfo.FileName = Program.pdoDir + fileName;
                p.StartInfo.UseShellExecute = false;
                p.Start();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error on starting process " + fileName + " - " + ex.Message, "Print Delivery Order");
            }
        }

        /// <summary>
        /// Counts processes with the given name. True only when there are two or more, since the
        /// current process is one of them.
        /// </summary>
        private static bool IsRunning(string processName)
        {
            bool ret = false;
            Process[] processes = Process.GetProcessesByName(processName);
            if (processes.Length > 1)
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// True when the main executable is present in the install folder, which the load sequence
        /// treats as proof of a correct install.
        /// </summary>
        private bool IsApplicationFileExists()
        {
            bool ret = false;
            if (File.Exists(rootDirectory + applicationFile))
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// The checks run in order and stop at the first failure. ReadJson reloads printerInfo as
        /// it goes, so every call also refreshes the mailbox and printer settings used by
        /// SearchOrder.
        /// </summary>
        private bool IsAllSet()
        {
            bool ret = false;
            if (File.Exists(rootDirectory + pdoConfigFile))
            {
                if (ReadJson())
                {
                    if (printerInfo.EmailTestPassed)
                    {
                        if (printerInfo.PrinterTestPassed)
                        {
                            ret = true;
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Starts timer to check incoming order
        /// </summary>
        /// <returns>True if started, false if not</returns>
        private bool StartTimer()
        {
            // On failure nothing on screen changes. The button text set here is also what
            // FormStart_Resize reads to pick the tray message.
            bool ret = false;
            if (timer != null)
            {
                if(IsAllSet())
                {
                    timer.Start();
                    btnStopPrinting.Text = "Stop Printing";
                    toolStriplbl.Text = "Listening...";
                    statusStrip.Update();
                    btnStopPrinting.ForeColor = Color.LimeGreen;
                    ret = true;
                } 
            }
            return ret;
        }

        private void StopTimer()
        {
            if (timer != null)
            {
                timer.Stop();
                btnStopPrinting.Text = "Start Printing";
                toolStriplbl.Text = "Not listening";
                statusStrip.Update();
                btnStopPrinting.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Creates the timer with a 5000 ms interval wired to Timer_Tick but does not start it;
        /// StartTimer does that.
        /// </summary>
        private void SetTimer()
        {
            timer = new System.Windows.Forms.Timer();
            timer.Interval = 5000;
            timer.Tick += new EventHandler(Timer_Tick);
        }

        private void Timer_Tick(Object sender, EventArgs e)
        {
            // Stopping first makes the next 5-second wait begin after the poll finishes rather
            // than during it. The timer restarts whatever the threshold, so a low balance is
            // rechecked on every tick.
            timer.Stop();
            if (threshold > 0)
            {
                // Listening mode checks only the 10 newest messages on each tick.
                SearchOrder(false, null, 10);
                toolStriplbl.Text = "Listening...";
                statusStrip.Update();
            }
            else
            {
                toolStriplbl.Text = "Threshold is too low. Not listening.";
                statusStrip.Update();
            }
            timer.Start();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Polling stops before the updater is launched and the form closes.
            StopTimer();
            StartProcess("Updater.exe");
            Close();
        }

        private void btnConfig_Click(object sender, EventArgs e)
        {
            SetConfig();
        }

        private void FormStart_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops the timer before disposing it. Errors while disposing are swallowed so the
            // form still closes.
            StopTimer();
            try
            {
                if (timer != null)
                {
                    timer.Dispose();
                }
            }
            catch { }
        }

        /// <summary>
        /// Uses the timer's Enabled state to toggle between StopTimer and StartTimer. A start can
        /// still fail silently when IsAllSet does not pass.
        /// </summary>
        private void btnStopPrinting_Click(object sender, EventArgs e)
        {
            if (timer != null)
            {
                if (timer.Enabled)
                {
                    StopTimer();
                }
                else
                {
                    StartTimer();
                }
            }
        }

        /// <summary>
        /// Get orders and print
        /// </summary>
        /// <param name="reprint">True if reprint, false if listening</param>
        /// <param name="orderNumber">Specific order number, to reprint or null</param>
        /// <param name="howManyMailsToCheck">How many email to check</param>
        private void SearchOrder(bool reprint, String orderNumber, int howManyMailsToCheck)
        {
            // The "Busy - " prefix drives toolStriplbl_TextChanged, which turns the label red
            // while the prefix is present.
            string doingStr = "Busy - ";
            toolStriplbl.Text = doingStr + "searching emails...";
            statusStrip.Update();

            // These working values are declared once per call and reused for every message. total
            // and printed are reset at the top of each iteration; the rest are overwritten for
            // each order.
            List<OpenPop.Mime.MessagePart> attachments = null;
            String subject = null;
            String orderId = null;
            var from = string.Empty;
            string total = null;
            bool prepaid = false;
            String htmlString = null;
            List<string> fmtSList = new List<string>();

            int mailCount = 0;
            int startCount = 0;
            string deliverStr = null;
            bool printed = false;
            OpenPop.Mime.MessagePart htmlPart = null;

            // Sets TLS 1.2 before the POP3 connection, which uses SSL when UseSSL is set in the
            // config.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            using (Pop3Client client = new Pop3Client())
            {
                try
                {
                    // connection and get mails
                    client.Connect(printerInfo.PopServer, printerInfo.PopPort, printerInfo.UseSSL);
                    client.Authenticate(printerInfo.EmailAddress, printerInfo.EmailPassword);
                    // POP3 numbers messages from 1 up to the count. With 25 messages and
                    // howManyMailsToCheck 10, startCount is 15 and messages 25 down to 16 are
                    // read. With 7 messages, startCount is 0 and all 7 are read.
                    mailCount = client.GetMessageCount();
                    if (mailCount > howManyMailsToCheck)
                        startCount = mailCount - howManyMailsToCheck;
                    else
                        startCount = 0;

                    // Work with most recent first, fetch emails from recent to old
                    // No rule for sender, do not use reply-to
                    for (int mailIndex = mailCount; mailIndex > startCount; mailIndex--)
                    {
                        printed = false;
                        total = null;
                        toolStriplbl.Text = doingStr + "searching emails...";
                        statusStrip.Update();

                        // Each message is downloaded in full, attachments included, before the
                        // sender is checked.
                        OpenPop.Mime.Message msg = client.GetMessage(mailIndex);
                        // The sender address is lowercased so the case labels match whatever case
                        // the header uses.
                        from = msg.Headers.From.Address.ToLower();
                        switch (from)
                        {
                            // Only messages sent on the current local date are handled; older ones
                            // reach the inner break.
                            case "orders@doordash.com":
                                if (msg.Headers.DateSent.ToLocalTime().Date == DateTime.Now.Date)
                                {
                                    fmtSList.Clear();
                                    subject = msg.Headers.Subject;
                                    //check the order by subject, which gives the order number after '#' and the customer before " for "
                                    if (subject.ToLower().Contains("order") && subject.Contains("#") && subject.ToLower().Contains(" for "))
                                    {
                                        // Example: the subject "Order from Jane D. for Main St
                                        // #AB12" gives orderId "AB12" (the text after the first
                                        // '#'). The next two steps give customer "jane d." (the
                                        // text after "from" up to " for ", lowercased).
                                        orderId = subject.Split('#')[1].Trim();
                                        //check customer from subject for flaged
                                        customer = subject.ToLower().Substring(subject.IndexOf("from") + 4).Trim().Replace("from", "");
                                        customer = customer.Substring(0, customer.IndexOf(" for "));
                                        // Continues for an order not yet in today's log, or for
                                        // the one order being reprinted even though it is already
                                        // logged.
                                        if ((!IsLogged("DoorDash", orderId)) || (reprint && orderId == orderNumber))
                                        {
                                            toolStriplbl.Text = doingStr + "found DoorDash order";
                                            statusStrip.Update();

                                            prepaid = true;

                                            //check for confirm link
                                            if (printerInfo.AutoConfirm && !reprint)
                                            {
                                                htmlPart = msg.FindFirstHtmlVersion();
                                                confirmLink = Encoding.UTF8.GetString(htmlPart.Body, 0, htmlPart.Body.Length);
                                                // The link runs from the start of the store webhook
                                                // address up to the closing quote-and-bracket of its
                                                // anchor tag.
                                                confirmLink = confirmLink.Substring(confirmLink.IndexOf("https://store-webhook"));
                                                confirmLink = confirmLink.Remove(confirmLink.IndexOf("\">"));
                                                // Removing "amp;" turns HTML-escaped "&amp;"
                                                // separators back into "&" so the query string can
                                                // be requested as is.
                                                confirmLink = confirmLink.Replace("amp;", "");
                                            }

                                            // from email attachment get order PDF from doordash
                                            attachments = msg.FindAllAttachments();
                                            // the subject's order number and customer stand until the PDF gives its own
                                            doorDashOrderNumberFromPdf = orderId;
                                            doorDashCustomerNameFromPdf = customer;

                                            try
                                            {
                                                toolStriplbl.Text = doingStr + "translating...";
                                                statusStrip.Update();
                                                // Only the first attachment is parsed as the order
                                                // PDF. iTextSharp numbers pages from 1, and the text
                                                // of every page is joined in page order.
                                                iTextSharp.text.pdf.PdfReader rdr = new iTextSharp.text.pdf.PdfReader(new System.IO.MemoryStream(attachments[0].Body));
                                                string pdfText = string.Empty;
                                                for (int p = 1; p <= rdr.NumberOfPages; p++)
                                                {
                                                    pdfText += PdfTextExtractor.GetTextFromPage(rdr, p);
                                                }
                                                rdr.Close();
                                                //get the total from PDF
                                                try
                                                {
                                                    // Takes what follows "Total:" (6 characters) up to
                                                    // the next newline. Example: the line "Total:
                                                    // $49.20" gives "$49.20".
                                                    total = pdfText.Substring(pdfText.IndexOf("Total:") + 6);
                                                    total = total.Substring(0, total.IndexOf("\n")).Trim();
                                                }
                                                catch (Exception ex) { MessageBox.Show(ex.Message); }
                                                // A value longer than 10 characters is cut by
                                                // GetTotal to its leading run of number characters;
                                                // shorter values are used as read.
                                                if (total.Length > 10)
                                                {
                                                    try
                                                    {
                                                        total = GetTotal(total);
                                                    }
                                                    catch { }
                                                }

                                                // convert pdf to lines
                                                toolStriplbl.Text = doingStr + "printing...";
                                                statusStrip.Update();
                                                // CreateOrderFormatUsingItext also overwrites
                                                // doorDashOrderNumberFromPdf and
                                                // doorDashCustomerNameFromPdf. The order built next
                                                // therefore uses the PDF order number when one was
                                                // found, but keeps the subject's customer in
                                                // uppercase.
                                                fmtSList = CreateOrderFormatUsingItext(pdfText);
                                                order = new Order() { DeliveryCompany = "DoorDash", OrderId = doorDashOrderNumberFromPdf, Customer = customer.ToUpper(), Prepaid = prepaid, Lines = fmtSList };
                                                printed = ClassUtil.PrintOrderFromList(order);
                                                if (printed)
                                                {
                                                    // When the subject's id contains '{', the
                                                    // PDF-derived order number is what gets checked and
                                                    // logged.
                                                    if (orderId.Contains("{"))
                                                    {
                                                        orderId = doorDashOrderNumberFromPdf;
                                                    }
                                                    // Logging, saving and confirming happen only the
                                                    // first time. A reprint of an order that is already
                                                    // logged prints again without repeating them.
                                                    if (!IsLogged("DoorDash", orderId))
                                                    {
                                                        WriteDeliveryLog("DoorDash", doorDashCustomerNameFromPdf, orderId, total);
                                                        ClassUtil.SaveOrder(order);
                                                        ConfirmOrder();
                                                    }
                                                }
                                            }
                                            catch (Exception ex2)
                                            {
                                                // The order is logged even though printing failed,
                                                // so the next poll finds it in today's log and does
                                                // not retry it. The notice printed below tells staff
                                                // to handle the order by hand.
                                                try
                                                {
                                                    WriteDeliveryLog("DoorDash", doorDashCustomerNameFromPdf, orderId, total);
                                                }
                                                catch { }
                                                //Print Invoice - not-printed order informaiton
                                                string line = "Failed to print order DoorDash:\n  Order: " + doorDashOrderNumberFromPdf +
                                                    "\n  Customer: " + doorDashCustomerNameFromPdf +
                                                    "\nVerify order from email and confirm manually.";
                                                ClassUtil.PrintLinesToKptr(line);

                                                toolStriplbl.Text = doingStr + "writing error...";
                                                statusStrip.Update();
                                                ClassUtil.WriteLogFile("Error - PrintDoorDashOrder: " + ex2.Message);
                                            }
                                        }
                                        else
                                        {
                                            // This break leaves only the switch statement. The for
                                            // loop goes on to the next older message, and the same
                                            // holds for the other breaks in both cases.
                                            break;
                                            // order already printed
                                        }
                                    }
                                    else
                                    {
                                        break;
                                        // order is not normal 
                                    }
                                }
                                else
                                {
                                    break;
                                    // not today
                                }
                                break;
                            case "orders@eat.grubhub.com":
                                // Same-day rule as for DoorDash: only messages sent on the current
                                // local date are handled.
                                if (msg.Headers.DateSent.ToLocalTime().Date == DateTime.Now.Date)
                                {
                                    subject = msg.Headers.Subject;
                                    // The order id is the second space-separated word of the
                                    // subject. Example: "Order 12345 from Store" gives "12345".
                                    orderId = subject.Split(' ')[1];
                                    fmtSList.Clear();
                                    //check the order by subject
                                    if (subject.ToLower().Contains("order"))
                                    {
                                        if ((!IsLogged("Grubhub", orderId)) || (reprint && orderId == orderNumber))
                                        {
                                            toolStriplbl.Text = doingStr + "found Grubhub order";
                                            statusStrip.Update();

                                            // Unlike the DoorDash path, the HTML body is always
                                            // read, because the customer, confirmation code, item
                                            // lines and total all come from it.
                                            htmlPart = msg.FindFirstHtmlVersion();
                                            htmlString = Encoding.UTF8.GetString(htmlPart.Body, 0, htmlPart.Body.Length);
                                            if (printerInfo.AutoConfirm && !reprint)
                                            {
                                                confirmLink = htmlString.Substring(htmlString.IndexOf("https://orderemails.grubhub.com"));
                                                confirmLink = confirmLink.Remove(confirmLink.IndexOf("\""));
                                            }

                                            toolStriplbl.Text = doingStr + "translating...";
                                            statusStrip.Update();
                                            int napkins = htmlString.ToLower().IndexOf("include napkins");

                                            // A body containing "deliver to:" is treated as
                                            // delivery and anything else as pickup. The chosen
                                            // label is also printed in the header line.
                                            if (htmlString.ToLower().Contains("deliver to:"))
                                                deliverStr = "deliver to:";
                                            else
                                                deliverStr = "pickup by:";

                                            if (htmlString.ToLower().Contains("prepaid"))
                                                prepaid = true;

                                            // The customer name starts a fixed 17 characters past
                                            // the label and runs to the next closing div.
                                            // Positions found in the lowercased copy apply to the
                                            // original because lowercasing ordinary text keeps its
                                            // length.
                                            customer = htmlString.Substring(htmlString.ToLower().IndexOf(deliverStr) + 17);
                                            customer = HtmlToPlainText(customer.Substring(0, customer.IndexOf("</div>")));
                                            customer = customer.Trim(new char[] { '\r', '>' }).Trim().ToUpper();

                                            //get order number and print it
                                            string confirmationCode = htmlString.Substring(htmlString.ToLower().IndexOf("confirmation code:") + 18).Trim();
                                            confirmationCode = HtmlToPlainText(confirmationCode.Substring(0, confirmationCode.IndexOf("</strong>")));
                                            confirmationCode = HtmlToPlainText(confirmationCode).Trim(new char[] { '\r', '\n' });
                                            // The first two printed lines are the order id with
                                            // the uppercase label, then the customer with the
                                            // confirmation code. ClassUtil.CreateOrderFromHtml
                                            // receives this list and returns the list that gets
                                            // printed.
                                            fmtSList.Add(orderId + " " + deliverStr.ToUpper());
                                            fmtSList.Add(customer + " - Confirmation: " + confirmationCode);

                                            // get has napkin and spoon
                                            fmtSList = ClassUtil.CreateOrderFromHtml(fmtSList, htmlString);

                                            // get the total from html
                                            total = htmlString.Substring(htmlString.ToLower().IndexOf("\"total\"") + 8);
                                            total = HtmlToPlainText(total.Substring(0, total.IndexOf("</div>")));

                                            //Print order
                                            try
                                            {
                                                // An empty line list prints nothing and leaves
                                                // printed false, so no log entry is written and the
                                                // balance is not reduced.
                                                if (fmtSList.Count > 0)
                                                {
                                                    toolStriplbl.Text = doingStr + "printing...";
                                                    statusStrip.Update();

                                                    order = new Order() { DeliveryCompany = "Grubhub", OrderId = orderId, Customer = customer.ToUpper(), Prepaid = prepaid, Lines = fmtSList };
                                                    printed = ClassUtil.PrintOrderFromList(order);
                                                    if (printed)
                                                    {
                                                        // As on the DoorDash path, logging, saving and
                                                        // confirming are skipped when the order is already
                                                        // in today's log.
                                                        if (!IsLogged("Grubhub", orderId))
                                                        {
                                                            WriteDeliveryLog("Grubhub", customer, orderId, total);
                                                            ClassUtil.SaveOrder(order);
                                                            ConfirmOrder();
                                                        }
                                                    }
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                //Print Invoice - not-printed order informaiton
                                                string line = "Failed to print order Grubhub:\n  Order: " + orderId +
                                                    "\n  Customer: " + customer +
                                                    "\nVerify order from merchant portal.";
                                                // Unlike the DoorDash path, a failed Grubhub order
                                                // is not logged. Any later poll that still sees it
                                                // among the newest same-day messages tries it again
                                                // and prints another notice.
                                                ClassUtil.PrintLinesToKptr(line);

                                                toolStriplbl.Text = doingStr + "writing error...";
                                                statusStrip.Update();
                                                ClassUtil.WriteLogFile("Error on creating Grubhub order: " + ex.Message);
                                            }
                                        }
                                        else
                                        {
                                            break;
                                            //order already printed
                                        }
                                    }
                                    else
                                    {
                                        break;
                                        // order not normal
                                    }
                                }
                                else
                                {
                                    break;
                                    // old email
                                }
                                break;
                            // Mail from any other sender is ignored.
                            default:
                                break;
                                //not delivery email
                        }

                        // Only newly printed orders reduce the balance. The total's leading '$'
                        // and spaces are removed before conversion, so "$49.20" becomes 49.20. If
                        // the conversion throws, the error is logged and ReduceAmount is not
                        // called.
                        if (printed && !reprint)
                        {
                            try
                            {
                                if (ClassUtil.ReduceAmount(Convert.ToDecimal(total.TrimStart('$').Trim())))
                                {
                                    UpdateThreshold();
                                }
                            }
                            catch (Exception ex)
                            {
                                ClassUtil.WriteLogFile(LogAction.Exception, ex.Message);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any error not caught per order, including a failed connect or login, ends
                    // the whole poll. Any messages not yet read wait for the next tick.
                    toolStriplbl.Text = doingStr + "writing error...";
                    statusStrip.Update();
                    ClassUtil.WriteLogFile(ex.Message);
                }
                finally
                {
                    // Errors from Disconnect are ignored so that Dispose still runs.
                    try
                    {
                        client.Disconnect();
                    }
                    catch { }
                    client.Dispose();
                }

            }
        }

        /// <summary>
        /// Walks the first 10 characters and keeps them while ClassUtil.IsNumberChar accepts each
        /// one, stopping at the first it rejects. Its caller passes only strings longer than 10, so
        /// the cut cannot fail there. The result is null when the very first character is rejected.
        /// </summary>
        private string GetTotal(String totalLine)
        {
            string ret = null;
            //format: $75.00
            //format: $49.20

            totalLine = totalLine.Substring(0, 10);
            foreach (char c in totalLine)
            {
                if (ClassUtil.IsNumberChar(c))
                {
                    ret += c.ToString();
                }
                else
                {
                    return ret;
                }
            }

            return ret;
        }

        /// <summary>
        /// Keeps the first 5 characters and replaces each later one with '-'. Example: "12345678"
        /// gives "12345---". An empty input gives null rather than an empty string.
        /// </summary>
        private string HideOrder(String orderLine)
        {
            string ret = null;
            int showLength = 5;

            for (int j = 0; j < orderLine.Length; j++)
            {
                if (j < showLength)
                {
                    ret += orderLine[j].ToString();
                }
                else
                {
                    ret += "-";
                }
            }
            return ret;
        }

        /// <summary>
        /// True only for one or more ASCII digits after trimming; an empty or all-space string
        /// gives false.
        /// </summary>
        public static bool IsNumber(string target)
        {
            bool ret = false;
            if (Regex.IsMatch(target.Trim(), @"^[0-9]+$"))
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// Maps one PDF text line to a printable line, or to null to drop it. lineNum decides
        /// whether the line is treated as a header line or as part of the body.
        /// </summary>
        private static String FormatSingleLine(int lineNum, String line)
        {
            string ret = null;
            try
            {
                if (lineNum < 6)
                {
                    if (!line.ToLower().StartsWith("group order"))
                    {
                        if (line.ToLower().Contains("order number") || line.ToLower().Contains(" items "))
                        {
                            ret = line;
                        }
                    }
                }
                else
                {
                    // Example: "Please label: Sam (for lunch)" gives "[Label: Sam]". If no '('
                    // follows the colon, Substring throws and the catch returns null.
                    if (line.ToLower().StartsWith("please label"))
                    {
                        ret = line.Split(':')[1];
                        ret = "[Label: " + ret.Substring(0, ret.IndexOf("(")).Trim() + "]";
                    }
                    else
                    {
                        // A line starting with a digit is an item line. Example: "2 Burger (in
                        // Mains)" gives "2 Burger", and a line without "(in " is kept whole.
                        if (IsNumber(line.Substring(0, 1)))
                        {
                            if (line.ToLower().Contains("(in "))
                            {
                                ret = line.Substring(0, line.IndexOf("(in ")).Trim();
                            }
                            else
                            {
                                ret = line;
                            }
                        }
                        else
                        {
                            // A line whose first character ClassUtil.IsAlpha rejects is treated as
                            // an option: its first word is dropped and "- " is put in front of the
                            // rest. Example: if '•' is rejected, "• Extra cheese (in Toppings)"
                            // gives "- Extra cheese". Body lines starting with a letter give null.
                            if (!ClassUtil.IsAlpha(line.Substring(0, 1)))
                            {
                                ret = line.Substring(line.IndexOf(" ")).Trim();
                                if (ret.Contains("(in "))
                                {
                                    ret = ret.Substring(0, ret.IndexOf("(in ")).Trim();
                                }

                                ret = "- " + ret;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception, such as Substring(0, 1) on an empty line, drops the line from the
                // output.
                ret = null;
            }

            return ret;
        }

        /// <summary>
        /// Splits the PDF text on '\n', stops at the first line containing "end of order", and
        /// keeps each line that FormatSingleLine returns as non-null. lineNum counts every line
        /// read, kept or not, so the header rule covers the first six raw lines.
        /// </summary>
        private List<string> CreateOrderFormatUsingItext(string rawString)
        {
            List<string> retList = new List<string>();
            string[] lineList;
            string fmtLine = null;
            lineList = rawString.Split('\n');
            int lineNum = 0;

            foreach (string str in lineList)
            {
                if (str.ToLower().Contains("end of order"))
                {
                    break;
                }

                fmtLine = FormatSingleLine(lineNum++, str);
                if (fmtLine != null)
                {
                    retList.Add(fmtLine);
                }
            }
            //get order number from {RestaurantName} - Order #{OrderNumber}
            try
            {
                // Example: a first kept line "Order Number: 8841" gives "8841". With no kept line
                // or no colon, the exception is swallowed and the value SearchOrder took from the
                // subject remains.
                doorDashOrderNumberFromPdf = retList[0].Split(':')[1].Trim();
            }
            catch (Exception) { }

            //get customer from {CustomerName}, {storeaddress}
            try
            {
                // Takes the second kept line up to its first '.' and adds the period back.
                // Example: "Jane D., 12 Main St" gives "Jane D.".
                doorDashCustomerNameFromPdf = retList[1].Split('.')[0].Trim() + ".";
            }
            catch (Exception) { }

            return retList;
        }

        /// <summary>
        /// Searches today's file for this company for any line containing the order number as a
        /// substring. Only today's file is read, so an order logged on an earlier day counts as
        /// new. A read error gives false.
        /// </summary>
        private bool IsLogged(string deliveryCompany, string orderNumber)
        {
            bool ret = false;

            string logCode = null;
            string logline = null;

            // Year, month and day are padded to 4, 2 and 2 digits, the same file-name scheme
            // WriteDeliveryLog uses, for example "Grubhub yyyyMMdd.log".
            logCode = DateTime.Now.Year.ToString("0000") + DateTime.Now.Month.ToString("00") + DateTime.Now.Day.ToString("00");

            try
            {
                if (File.Exists(logDirectory + deliveryCompany + " " + logCode + ".log"))
                {
                    LogReader = new StreamReader(logDirectory + deliveryCompany + " " + logCode + ".log");
                    while ((logline = LogReader.ReadLine()) != null)
                    {
                        if (logline.Contains(orderNumber))
                        {
                            ret = true;
                            break;
                        }
                    }
                }
                else
                {
                    ret = false;
                }
            }
            catch
            {
                if (LogReader != null)
                {
                    LogReader.Close();
                }
            }
            finally
            {
                if (LogReader != null)
                {
                    LogReader.Dispose();
                }
            }
            return ret;
        }

        /// <summary>
        /// Appends one line to today's log for the company unless the order is already there. The
        /// line holds the general date-time, " @ ", the uppercased customer, " @ ", the order
        /// number, ':' and the total. Write errors are swallowed after the writer is closed.
        /// </summary>
        public void WriteDeliveryLog(string deliveryCompany, string customerName, string orderNumber, string total)
        {
            string logCode = null;
            if (!IsLogged(deliveryCompany, orderNumber))
            {
                logCode = DateTime.Now.Year.ToString("0000") + DateTime.Now.Month.ToString("00") + DateTime.Now.Day.ToString("00");

                try
                {
                    // The true argument opens the file in append mode and creates it if it is
                    // missing.
                    LogWriter = new StreamWriter(logDirectory + deliveryCompany + " " + logCode + ".log", true);
                    LogWriter.WriteLine(DateTime.Now.ToString("G") + " @ " + customerName.ToUpper() + " @ " + orderNumber + ":" + total);
                    LogWriter.Close();
                }
                catch
                {
                    if (LogWriter != null)
                    {
                        LogWriter.Close();
                    }
                }
            }
        }

        internal static string HtmlToPlainText(string html)
        {
            const string tagWhiteSpace = @"(>|$)(\W|\n|\r)+<";//matches one or more (white space or line breaks) between '>' and '<'
            const string stripFormatting = @"<[^>]*(>|$)";//match any character between '<' and '>', even when end tag is missing
            const string lineBreak = @"<(br|BR)\s{0,1}\/{0,1}>";//matches: <br>,<br/>,<br />,<BR>,<BR/>,<BR />
            var lineBreakRegex = new Regex(lineBreak, RegexOptions.Multiline);
            var stripFormattingRegex = new Regex(stripFormatting, RegexOptions.Multiline);
            var tagWhiteSpaceRegex = new Regex(tagWhiteSpace, RegexOptions.Multiline);

            // Order matters. Entities are decoded first, so text escaped as "&lt;...&gt;" becomes
            // a tag and is removed by the last step. Any non-word characters between '>' and '<',
            // not only spaces, are removed before <br> becomes a newline, so those newlines
            // survive.
            var text = html;
            //de-code HTML first, i.e. &amp; -> &
            text = WebUtility.HtmlDecode(text);
            //Remove white space and line breaks between tags
            text = tagWhiteSpaceRegex.Replace(text, "><");
            //Replace <br> tags with line breaks
            text = lineBreakRegex.Replace(text, Environment.NewLine);
            //Remove remaining tags like <b>, <i>, etc
            text = stripFormattingRegex.Replace(text, string.Empty);

            // Example: "<b>Jane&amp;Co</b><br/>" gives "Jane&Co" followed by Environment.NewLine.
            return text;
        }

        /// <summary>
        /// Loads the JSON config into printerInfo. A read or parse error shows a message box and
        /// gives false.
        /// </summary>
        private bool ReadJson()
        {
            bool flag = false;
            string json;
            try
            {
                // A fresh object means any setting missing from the file falls back to its default
                // rather than a value from an earlier read.
                printerInfo = new ClassPrinterInfo(); // reset this.
                json = File.ReadAllText(rootDirectory + pdoConfigFile);
                JsonConvert.PopulateObject(json, printerInfo);

                // Success needs at least one printer in PrinterList. The email and printer test
                // flags are checked by IsAllSet, not here.
                if (printerInfo.PrinterList != null)
                {
                    if (printerInfo.PrinterList.Count > 0)
                    {
                        flag = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error on reading json file. - " + ex.Message, "Print Delivery Order");
            }

            return flag;
        }

        /// <summary>
        /// Stops polling, shows the configuration dialog modally and returns its test result. It
        /// never restarts the timer: FormStart_Load retries StartTimer after a success, while
        /// btnConfig_Click leaves polling off.
        /// </summary>
        private bool SetConfig()
        {
            bool ret = false;
            StopTimer();
            MessageBox.Show("Configuration will start, once new window is loaded please make sure click [Help] button to get ready.", "Print Delivery Order");

            FormConfig frmConfig = new FormConfig();
            frmConfig.ShowDialog();
            ret = frmConfig.GetTestPassed();
            frmConfig.Dispose();
            if (!ret)
            {
                MessageBox.Show("Configuration was not successful. Please make sure testing email and printer.", "Print Delivery Order");
            }
            return ret;
        }

        /// <summary>
        /// The About box runs on its own thread with its own modal loop, so the main form and
        /// polling keep working while it is open.
        /// </summary>
        private void btnAbout_Click(object sender, EventArgs e)
        {
            Thread showAboutBoxThread = new Thread(new ThreadStart(ShowAbout));
            showAboutBoxThread.Start();
        }

        private void ShowAbout()
        {
            AboutBox1 aboutBox = new AboutBox1();
            aboutBox.ShowDialog();
            aboutBox.Dispose();
        }

        /// <summary>
        /// Minimizing hides the window and shows the tray icon with a balloon. The message depends
        /// on btnStopPrinting.Text, which StartTimer and StopTimer set, so those strings must stay
        /// in step with this check.
        /// </summary>
        private void FormStart_Resize(object sender, EventArgs e)
        {
            if (FormWindowState.Minimized == WindowState)
            {
                notifyIcon1.Visible = true;

                if (btnStopPrinting.Text == "Stop Printing")
                {
                    notifyIcon1.BalloonTipText = "Listening delivery order...";
                }
                else
                {
                    notifyIcon1.BalloonTipText = "Not listening delivery order...";
                }

                notifyIcon1.ShowBalloonTip(500);
                this.Hide();
            }

            else if (this.WindowState == FormWindowState.Normal)
            {
                notifyIcon1.Visible = false;
            }
        }

        /// <summary>
        /// Clicking the tray icon shows the window again. The Resize that follows a Normal state
        /// hides the icon.
        /// </summary>
        private void notifyIcon1_MouseClick(object sender, MouseEventArgs e)
        {
            Show();
            WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// IsAllSet runs here and again inside StartTimer, so the config file is read twice. If the
        /// check fails, nothing changes on screen.
        /// </summary>
        private void startListeningToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (IsAllSet())
            {
                StartTimer();
                toolStriplbl.Text = "Listening...";
                statusStrip.Update();
            }
        }

        /// <summary>
        /// Sets the same label text as StopTimer and also refreshes the strip.
        /// </summary>
        private void stopListeningToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StopTimer();
            toolStriplbl.Text = "Not listening";
            statusStrip.Update();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStriplbl.Text = "Closing application...";
            statusStrip.Update();
            StopTimer();
            Close();
        }

        private void reportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CallReportThread();
        }

        private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StopTimer();
            StartProcess("Updater.exe");
        }

        private void aboutPrintDeliveryOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowAbout();
        }

        /// <summary>
        /// Driven by the "Busy - " prefix that SearchOrder puts on every working status, so the
        /// label is red only while a poll is in progress.
        /// </summary>
        private void toolStriplbl_TextChanged(object sender, EventArgs e)
        {
            if (toolStriplbl.Text.StartsWith("Busy"))
            {
                toolStriplbl.ForeColor = Color.Red;
            }
            else
            {
                toolStriplbl.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Uses the printer list from the last ReadJson. If no config has been loaded, the list is
        /// null and the message is shown instead.
        /// </summary>
        private void btnReprint_Click(object sender, EventArgs e)
        {
            bool result = false;
            if (printerInfo.PrinterList != null)
            {
                if (printerInfo.PrinterList.Count > 0)
                {
                    result = true;
                }
            }

            if (result)
            {
                Reprint();
            }
            else
            {
                MessageBox.Show("No printer found. Confiture first.", "Print Delivery Order");
            }
        }

        private void btnReport_Click(object sender, EventArgs e)
        {
            CallReportThread();
        }

        private void reprintToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool result = false;
            if (printerInfo.PrinterList != null)
            {
                if (printerInfo.PrinterList.Count > 0)
                {
                    result = true;
                }
            }

            if (result)
            {
                Reprint();
            }
            else
            {
                MessageBox.Show("No printer found. Confiture first.", "Print Delivery Order");
            }
        }

        /// <summary>
        /// Pauses polling while the modal reprint dialog is open. The restart happens only if
        /// IsAllSet passes again.
        /// </summary>
        private void Reprint()
        {
            StopTimer();
            FormReprint frmReprint = new FormReprint();
            frmReprint.ShowDialog();
            frmReprint.Dispose();
            StartTimer();
        }

        /// <summary>
        /// Unlike SetConfig, the dialog's result is not checked here; StartTimer alone decides
        /// whether polling resumes.
        /// </summary>
        private void configurePrintDeliveryOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StopTimer();
            FormConfig frmConfig = new FormConfig();
            frmConfig.ShowDialog();
            frmConfig.Dispose();
            StartTimer();
        }

        private void Report()
        {
            FormReport frmReport = new FormReport();
            frmReport.ShowDialog();
            frmReport.Dispose();
        }

        /// <summary>
        /// The report dialog runs on a separate thread, so the main form keeps polling while it is
        /// open.
        /// </summary>
        private void CallReportThread()
        {
            Thread reportThread = new Thread(new ThreadStart(Report));
            reportThread.Start();
        }

        private void deviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StartProcess("DeviceList.exe");
        }

        /// <summary>
        /// Starts a maximized browser process with the site name as its argument.
        /// </summary>
        private void linkLabelWebsite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.ProcessStartInfo sInfo = new System.Diagnostics.ProcessStartInfo("msedge.exe");
            sInfo.WindowStyle = ProcessWindowStyle.Maximized;
            sInfo.Arguments = "calrovan.example";
            System.Diagnostics.Process.Start(sInfo);
        }

        /// <summary>
        /// Stops polling and does not restart it afterwards. Administrators pick a manufacturer and
        /// model, download the manufacturer's zip, and can then install and start the utility;
        /// other users only get a message.
        /// </summary>
        private void installOPOSUtilityToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StopTimer();
            string manufacturer = null;
            string model = null;
            string utilFile = null;

            if (isAdmin)
            {
                FormOpos frmOpos = new FormOpos();
                frmOpos.ShowDialog(this);
                manufacturer = frmOpos.GetManufacturer();
                model = frmOpos.GetModel();
                frmOpos.Dispose();

                // Both values must be non-null to go on; a null from either getter is treated as a
                // cancel.
                if (manufacturer != null && model != null)
                {
                    toolStriplbl.Text = "Downloading, plelase wait...";
                    statusStrip.Update();
                    // The download location comes from the "OposUtilUrl" app setting, with a
                    // built-in fallback when the key is absent. The file is named
                    // "<manufacturer>.zip".
                    string strDownLoadUrl = ConfigurationManager.AppSettings["OposUtilUrl"] ?? "http://calrovan.example/Files/OPOS Util";
                    string strDirName = Program.almetraDir + "OPOS Util";
                    string strFileName = manufacturer + ".zip";
                    FormDownload formDownload = new FormDownload(strDownLoadUrl, strDirName, strFileName);
                    formDownload.ShowDialog(this);

                    if (formDownload.IsSuccessful())
                    {
                        ClassUtil.WriteLogFile(LogAction.Application, "Downloaded OPOS utilities for " + manufacturer);
                        // install
                        if (MessageBox.Show("Installer will try to install Opos util for " + manufacturer + " " + model + "\nAfter installing utility, add printer using installed utility." +
                            "\nClick OK to install now. Cancel to install later manually.", "OPOS Util Installer", MessageBoxButtons.OKCancel).Equals(DialogResult.OK))
                        {
                            toolStriplbl.Text = "Installing...";
                            statusStrip.Update();
                            ClassUtil.WriteLogFile(LogAction.Application, "Installing OPOS utilities for " + manufacturer);
                            // Returns the installed utility's path, or null. On null, no further
                            // step runs and the status stays "Installing...".
                            utilFile = ClassUtil.StartInstallingOposUtil(manufacturer, model);
                            if (utilFile != null)
                            {
                                toolStriplbl.Text = "Installed utilities.";
                                statusStrip.Update();
                                // start namager and exit
                                if(ClassUtil.StartProcessOposUtil(utilFile))
                                {
                                    ClassUtil.WriteLogFile(LogAction.Application, "OPOS util for " + manufacturer + " was started and exited by installer.");
                                }
                                else
                                {
                                    ClassUtil.WriteLogFile(LogAction.Application, "OPOS util for " + manufacturer + " was failed to start by installer.");
                                }
                                toolStriplbl.Text = "Ready";
                                statusStrip.Update();
                            }
                        }
                        else
                        {
                            MessageBox.Show("OPOS installers are in " + Program.almetraDir + "OPOS Util.", "OPOS Util Installer");
                        }
                    }
                    else
                    {
                        MessageBox.Show("Failed to download " + manufacturer);
                        ClassUtil.WriteLogFile(LogAction.Application, "Failed to download " + manufacturer);
                    }
                    // The download form is disposed whether or not the download succeeded.
                    formDownload.Dispose();
                }
                else
                {
                    ClassUtil.WriteLogFile(LogAction.Application, "User canceled installing OPOS utilities.");
                    MessageBox.Show("User canceled installing OPOS utilities.", "OPOS Installer");
                }
            }
            else
            {
                MessageBox.Show("Close application and run as Administrator.", "Install OPOS Utilities");
            }
        }

        /// <summary>
        /// Pauses polling around the modal list dialog and restarts only if IsAllSet passes.
        /// </summary>
        private void flagedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StopTimer();
            FormDoNotConfirm frm = new FormDoNotConfirm();
            frm.ShowDialog();
            frm.Dispose();
            StartTimer();
        }

        /// <summary>
        /// UpdateThreshold runs before StartTimer so that the balance gating Timer_Tick reflects
        /// the dialog's changes. It may also send the low-balance email if none has been sent yet.
        /// </summary>
        private void thresholdToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StopTimer();
            FormThreshold frm = new FormThreshold();
            frm.ShowDialog(this);
            frm.Dispose();
            UpdateThreshold();
            StartTimer();
        }

        /// <summary>
        /// Same sequence as the threshold dialog: pause polling, show the dialog, reload the
        /// balance, then try to restart.
        /// </summary>
        private void adjustThresholdToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StopTimer();
            FormAdjustThreshold frm = new FormAdjustThreshold();
            frm.ShowDialog(this);
            frm.Dispose();
            UpdateThreshold();
            StartTimer();
        }

        /// <summary>
        /// Pauses polling while the contact dialog is open, then restarts it if IsAllSet passes.
        /// </summary>
        private void contactUsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StopTimer();
            FormContact frm = new FormContact();
            frm.ShowDialog(this);
            frm.Dispose();
            StartTimer();
        }

        /// <summary>
        /// Holds components created with it, such as notifyIcon1, so Dispose can release them
        /// together.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Releases the component container only when disposing is true, then lets the base Form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control and wires each event handler above. The form starts minimized with
        /// the tray icon visible, and btnStopPrinting starts out reading "Stop Printing" until
        /// StartTimer or StopTimer sets its text.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormStart));
            this.btnStopPrinting = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startListeningToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopListeningToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.reprintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.installOPOSUtilityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configurePrintDeliveryOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.flagedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thresholdToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.adjustThresholdToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutPrintDeliveryOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contactUsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStriplbl = new System.Windows.Forms.ToolStripStatusLabel();
            this.thresholdLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.btnReport = new System.Windows.Forms.Button();
            this.btnReprint = new System.Windows.Forms.Button();
            this.linkLabelWebsite = new System.Windows.Forms.LinkLabel();
            this.menuStrip1.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnStopPrinting
            // 
            this.btnStopPrinting.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStopPrinting.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnStopPrinting.Location = new System.Drawing.Point(0, 31);
            this.btnStopPrinting.Name = "btnStopPrinting";
            this.btnStopPrinting.Size = new System.Drawing.Size(152, 38);
            this.btnStopPrinting.TabIndex = 3;
            this.btnStopPrinting.Text = "Stop Printing";
            this.btnStopPrinting.UseVisualStyleBackColor = true;
            this.btnStopPrinting.Click += new System.EventHandler(this.btnStopPrinting_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(389, 31);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(101, 38);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "Almetra Print Delivery Order";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseClick);
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolsToolStripMenuItem,
            this.toolsToolStripMenuItem1,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(490, 28);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startListeningToolStripMenuItem,
            this.stopListeningToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(100, 24);
            this.toolsToolStripMenuItem.Text = "Application";
            // 
            // startListeningToolStripMenuItem
            // 
            this.startListeningToolStripMenuItem.Name = "startListeningToolStripMenuItem";
            this.startListeningToolStripMenuItem.Size = new System.Drawing.Size(186, 26);
            this.startListeningToolStripMenuItem.Text = "Start Listening";
            this.startListeningToolStripMenuItem.Click += new System.EventHandler(this.startListeningToolStripMenuItem_Click);
            // 
            // stopListeningToolStripMenuItem
            // 
            this.stopListeningToolStripMenuItem.Name = "stopListeningToolStripMenuItem";
            this.stopListeningToolStripMenuItem.Size = new System.Drawing.Size(186, 26);
            this.stopListeningToolStripMenuItem.Text = "Stop Listening";
            this.stopListeningToolStripMenuItem.Click += new System.EventHandler(this.stopListeningToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(186, 26);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem1
            // 
            this.toolsToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.reprintToolStripMenuItem,
            this.reportToolStripMenuItem,
            this.deviceToolStripMenuItem,
            this.installOPOSUtilityToolStripMenuItem,
            this.configurePrintDeliveryOrderToolStripMenuItem,
            this.flagedToolStripMenuItem});
            this.toolsToolStripMenuItem1.Name = "toolsToolStripMenuItem1";
            this.toolsToolStripMenuItem1.Size = new System.Drawing.Size(58, 24);
            this.toolsToolStripMenuItem1.Text = "Tools";
            // 
            // reprintToolStripMenuItem
            // 
            this.reprintToolStripMenuItem.Name = "reprintToolStripMenuItem";
            this.reprintToolStripMenuItem.Size = new System.Drawing.Size(291, 26);
            this.reprintToolStripMenuItem.Text = "Reprint";
            this.reprintToolStripMenuItem.Click += new System.EventHandler(this.reprintToolStripMenuItem_Click);
            // 
            // reportToolStripMenuItem
            // 
            this.reportToolStripMenuItem.Name = "reportToolStripMenuItem";
            this.reportToolStripMenuItem.Size = new System.Drawing.Size(291, 26);
            this.reportToolStripMenuItem.Text = "Report";
            this.reportToolStripMenuItem.Click += new System.EventHandler(this.reportToolStripMenuItem_Click);
            // 
            // deviceToolStripMenuItem
            // 
            this.deviceToolStripMenuItem.Name = "deviceToolStripMenuItem";
            this.deviceToolStripMenuItem.Size = new System.Drawing.Size(291, 26);
            this.deviceToolStripMenuItem.Text = "Device List";
            this.deviceToolStripMenuItem.Click += new System.EventHandler(this.deviceToolStripMenuItem_Click);
            // 
            // installOPOSUtilityToolStripMenuItem
            // 
            this.installOPOSUtilityToolStripMenuItem.Name = "installOPOSUtilityToolStripMenuItem";
            this.installOPOSUtilityToolStripMenuItem.Size = new System.Drawing.Size(291, 26);
            this.installOPOSUtilityToolStripMenuItem.Text = "Install OPOS utility";
            this.installOPOSUtilityToolStripMenuItem.Click += new System.EventHandler(this.installOPOSUtilityToolStripMenuItem_Click);
            // 
            // configurePrintDeliveryOrderToolStripMenuItem
            // 
            this.configurePrintDeliveryOrderToolStripMenuItem.Name = "configurePrintDeliveryOrderToolStripMenuItem";
            this.configurePrintDeliveryOrderToolStripMenuItem.Size = new System.Drawing.Size(291, 26);
            this.configurePrintDeliveryOrderToolStripMenuItem.Text = "Configure Print Delivery Order";
            this.configurePrintDeliveryOrderToolStripMenuItem.Click += new System.EventHandler(this.configurePrintDeliveryOrderToolStripMenuItem_Click);
            // 
            // flagedToolStripMenuItem
            // 
            this.flagedToolStripMenuItem.Name = "flagedToolStripMenuItem";
            this.flagedToolStripMenuItem.Size = new System.Drawing.Size(291, 26);
            this.flagedToolStripMenuItem.Text = "Do Not Confirm List";
            this.flagedToolStripMenuItem.Click += new System.EventHandler(this.flagedToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.checkForUpdatesToolStripMenuItem,
            this.thresholdToolStripMenuItem,
            this.adjustThresholdToolStripMenuItem,
            this.aboutPrintDeliveryOrderToolStripMenuItem,
            this.contactUsToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(55, 24);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // checkForUpdatesToolStripMenuItem
            // 
            this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
            this.checkForUpdatesToolStripMenuItem.Size = new System.Drawing.Size(267, 26);
            this.checkForUpdatesToolStripMenuItem.Text = "Check for Updates";
            this.checkForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkForUpdatesToolStripMenuItem_Click);
            // 
            // thresholdToolStripMenuItem
            // 
            this.thresholdToolStripMenuItem.Name = "thresholdToolStripMenuItem";
            this.thresholdToolStripMenuItem.Size = new System.Drawing.Size(267, 26);
            this.thresholdToolStripMenuItem.Text = "Threshold";
            this.thresholdToolStripMenuItem.Click += new System.EventHandler(this.thresholdToolStripMenuItem_Click);
            // 
            // adjustThresholdToolStripMenuItem
            // 
            this.adjustThresholdToolStripMenuItem.Name = "adjustThresholdToolStripMenuItem";
            this.adjustThresholdToolStripMenuItem.Size = new System.Drawing.Size(267, 26);
            this.adjustThresholdToolStripMenuItem.Text = "Adjust Threshold";
            this.adjustThresholdToolStripMenuItem.Click += new System.EventHandler(this.adjustThresholdToolStripMenuItem_Click);
            // 
            // aboutPrintDeliveryOrderToolStripMenuItem
            // 
            this.aboutPrintDeliveryOrderToolStripMenuItem.Name = "aboutPrintDeliveryOrderToolStripMenuItem";
            this.aboutPrintDeliveryOrderToolStripMenuItem.Size = new System.Drawing.Size(267, 26);
            this.aboutPrintDeliveryOrderToolStripMenuItem.Text = "About Print Delivery Order";
            this.aboutPrintDeliveryOrderToolStripMenuItem.Click += new System.EventHandler(this.aboutPrintDeliveryOrderToolStripMenuItem_Click);
            // 
            // contactUsToolStripMenuItem
            // 
            this.contactUsToolStripMenuItem.Name = "contactUsToolStripMenuItem";
            this.contactUsToolStripMenuItem.Size = new System.Drawing.Size(267, 26);
            this.contactUsToolStripMenuItem.Text = "Contact Us";
            this.contactUsToolStripMenuItem.Click += new System.EventHandler(this.contactUsToolStripMenuItem_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStriplbl,
            this.thresholdLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 135);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(490, 26);
            this.statusStrip.TabIndex = 2;
            // 
            // toolStriplbl
            // 
            this.toolStriplbl.Name = "toolStriplbl";
            this.toolStriplbl.Size = new System.Drawing.Size(50, 20);
            this.toolStriplbl.Text = "Ready";
            this.toolStriplbl.TextChanged += new System.EventHandler(this.toolStriplbl_TextChanged);
            // 
            // thresholdLabel
            // 
            this.thresholdLabel.Name = "thresholdLabel";
            this.thresholdLabel.Size = new System.Drawing.Size(425, 20);
            this.thresholdLabel.Spring = true;
            this.thresholdLabel.Text = "Threshold";
            this.thresholdLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnReport
            // 
            this.btnReport.Location = new System.Drawing.Point(271, 31);
            this.btnReport.Name = "btnReport";
            this.btnReport.Size = new System.Drawing.Size(112, 38);
            this.btnReport.TabIndex = 4;
            this.btnReport.Text = "Report";
            this.btnReport.UseVisualStyleBackColor = true;
            this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
            // 
            // btnReprint
            // 
            this.btnReprint.Location = new System.Drawing.Point(158, 31);
            this.btnReprint.Name = "btnReprint";
            this.btnReprint.Size = new System.Drawing.Size(107, 38);
            this.btnReprint.TabIndex = 5;
            this.btnReprint.Text = "Reprint";
            this.btnReprint.UseVisualStyleBackColor = true;
            this.btnReprint.Click += new System.EventHandler(this.btnReprint_Click);
            // 
            // linkLabelWebsite
            // 
            this.linkLabelWebsite.AutoSize = true;
            this.linkLabelWebsite.Location = new System.Drawing.Point(169, 100);
            this.linkLabelWebsite.Name = "linkLabelWebsite";
            this.linkLabelWebsite.Size = new System.Drawing.Size(132, 17);
            this.linkLabelWebsite.TabIndex = 6;
            this.linkLabelWebsite.TabStop = true;
            this.linkLabelWebsite.Text = "calrovan.example";
            this.linkLabelWebsite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelWebsite_LinkClicked);
            // 
            // FormStart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(490, 161);
            this.Controls.Add(this.linkLabelWebsite);
            this.Controls.Add(this.btnReprint);
            this.Controls.Add(this.btnReport);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnStopPrinting);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "FormStart";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CalroVan - Print Delivery Order";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormStart_FormClosing);
            this.Load += new System.EventHandler(this.FormStart_Load);
            this.Resize += new System.EventHandler(this.FormStart_Resize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Designer-created controls. SearchOrder and the timer methods update btnStopPrinting,
        /// toolStriplbl and thresholdLabel to show state.
        /// </summary>
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnStopPrinting;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem startListeningToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopListeningToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem reprintToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem checkForUpdatesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutPrintDeliveryOrderToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStriplbl;
        private System.Windows.Forms.ToolStripMenuItem deviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configurePrintDeliveryOrderToolStripMenuItem;
        private System.Windows.Forms.Button btnReport;
        private System.Windows.Forms.Button btnReprint;
        private System.Windows.Forms.LinkLabel linkLabelWebsite;
        private System.Windows.Forms.ToolStripMenuItem installOPOSUtilityToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem flagedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem thresholdToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem adjustThresholdToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel thresholdLabel;
        private System.Windows.Forms.ToolStripMenuItem contactUsToolStripMenuItem;
    }
}

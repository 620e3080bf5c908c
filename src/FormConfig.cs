/*
 * Loads the printer and email settings from a JSON file into the form, lets the user edit and test
 * them, and writes them back. The handlers share one ClassPrinterInfo object, printerInfo.
 * GetConfig fills it and the fields at load, the test and printer-list handlers change it in
 * memory, and UpdateConfig serializes it to the file, first looking up or creating a business id
 * when it has none. Selecting an entry in the printer list runs cBoxPrinters_SelectedIndexChanged,
 * which copies that printer's settings back into the fields, so any code that rebuilds the list
 * also refreshes them. A list of installed utilities, found at load, can be started from the form.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.IO;
using System.Drawing;


namespace Print_Delivery_Order
{
  
    public partial class FormConfig : Form
    {
        /// <summary>
        /// The in-memory configuration that every save, test and printer handler reads and changes.
        /// GetConfig replaces it with a fresh object on each reload, so changes not yet written by
        /// UpdateConfig are lost on a reload.
        /// </summary>
        ClassPrinterInfo printerInfo = new ClassPrinterInfo();
        /// <summary>
        /// Stays null until PopulateUtils runs during load; GetAppPath iterates it, so it must not
        /// be called before then.
        /// </summary>
        List<ClassOposInfo.FoundUtil> foundUtil = null;

        /// <summary>
        /// GetConfig copies the loaded BusinessId here; the save path reads and writes
        /// printerInfo.BusinessId instead.
        /// </summary>
        string businessId = null;
        /// <summary>
        /// The config file lies in the program's folder, Program.pdoDir. GetConfig skips loading
        /// when the file does not exist, so the form then opens with empty fields.
        /// </summary>
        string jsonFile = Program.pdoDir + "PdoConfig.json";

        public FormConfig()
        {
            InitializeComponent();
        }

        private void FormConfig_Load(object sender, EventArgs e)
        {
            // The config is loaded first, so the printer list and test-button colours are set
            // before the utility list is filled.
            GetConfig();

            // Items are appended without clearing the list, so this must run once per form
            // instance.
            PopulateUtils();
        }

        private void PopulateUtils()
        {
            ClassOposInfo oposInfo = new ClassOposInfo();

            // Each entry pairs a display name with a full path; only the names go into the
            // drop-down, and GetAppPath maps a chosen name back to its path.
            foundUtil = oposInfo.GetFoundUtilList();
            foreach (ClassOposInfo.FoundUtil rec in foundUtil)
            {
                cBoxUtility.Items.Add(rec.UtilName);
            }
        }

        /// <summary>
        /// Scans foundUtil in order and returns the full path of the first entry whose UtilName
        /// equals appName exactly, or null when none matches.
        /// </summary>
        private string GetAppPath(string appName)
        {
            string path = null;
            foreach (ClassOposInfo.FoundUtil rec in foundUtil)
            {
                if (rec.UtilName == appName)
                {
                    path = rec.FullPath;
                    break;
                }
            }
            return path;
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            // The utility is started only when ClassUtil.IsAdmin reports true; otherwise the user
            // is told to restart elevated and nothing runs.
            if (ClassUtil.IsAdmin())
            {
                // Nothing happens when no utility is selected, so GetAppPath is never asked for an
                // empty name.
                if (cBoxUtility.SelectedIndex > -1)
                {
                    ClassUtil.StartProcessOposUtil(GetAppPath(cBoxUtility.Text));
                }
            }
            else
            {
                MessageBox.Show("Close Print Delivery Order, and restart as administrator.");
            }
        }

        private void GetConfig()
        {
            string stConfig = null;
            
            // With no file, printerInfo keeps the object made at construction and every field
            // stays empty.
            if (File.Exists(jsonFile))
            {
                // PopulateObject sets only the properties present in the JSON, so any key missing
                // from the file keeps the value from ClassPrinterInfo's constructor.
                printerInfo = new ClassPrinterInfo();
                stConfig = File.ReadAllText(jsonFile);
                JsonConvert.PopulateObject(stConfig, printerInfo);

                businessId = printerInfo.BusinessId;
                txtCompanyName.Text = printerInfo.CompanyName;
                txtAddress.Text = printerInfo.CompanyAddress;
                txtPhoneNumber.Text = printerInfo.PhoneNumber;
                txtWebSite.Text = printerInfo.WebSite;
                txtEmailAddress.Text = printerInfo.EmailAddress;
                txtEmailPassword.Text = printerInfo.EmailPassword;
                txtPopServer.Text = printerInfo.PopServer;
                // bool.ToString yields "True" or "False"; the combo-box setter selects the
                // matching "true" or "false" item.
                txtPopPort.Text = printerInfo.PopPort.ToString();
                cBoxUseSSL.Text = printerInfo.UseSSL.ToString();

                // The list is cleared before refilling so that a reload after a removal doesn't
                // duplicate names.
                cBoxPrinters.Items.Clear();
                cBoxPrinters.Text = "";

                if (printerInfo.PrinterList != null)
                {
                    for (int i = 0; i < printerInfo.PrinterList.Count; i++)
                    {
                        cBoxPrinters.Items.Add(printerInfo.PrinterList[i].PrinterName);
                    }

                    try
                    {
                        // Selecting index 0 fires cBoxPrinters_SelectedIndexChanged, which fills
                        // the printer name, copy count, type and test colour for the first
                        // printer. With an empty list this index is out of range, and the
                        // exception is swallowed so loading goes on.
                        cBoxPrinters.SelectedIndex = 0;
                    }
                    catch
                    {

                    }
                }

                // Setting the text selects an item; when the value is true,
                // cBoxAutoConfirm_SelectedIndexChanged shows its notice during load as well.
                cBoxAutoConfirm.Text = printerInfo.AutoConfirm.ToString();
                txtFooter.Text = printerInfo.Footer;
  
                UpdateTestButtonColor();
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal: O'Neil
        /// becomes O''Neil. A null stays null, and string concatenation then adds nothing for it.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns true only when serializing, writing the file and ClassUtil.SetPrinterInfoForUtil
        /// all finish without throwing; any exception is shown to the user and false is returned.
        /// The business id lookup sits outside the try, and it reads CompanyName and
        /// CompanyAddress, which callers must have set.
        /// </summary>
        private bool UpdateConfig()
        {
            string stConfig = null;
            string stSQL = null;
            bool ret = false;
            string id = null;

            if(printerInfo.BusinessId == null)
            {
                // The lookup matches on the upper-cased company name, the first four characters of
                // the street (all of a shorter one; trailing blanks trimmed, upper-cased) and the
                // email exactly. For example, "5 Oak Ave" is compared as "5 OA".
                stSQL = "SELECT ID FROM tblBUSINESS WHERE " +
                        "BUSINESSNAME = '" + EscapeSql(printerInfo.CompanyName.ToUpper()) + "' AND " +
                        "STREET = '" + EscapeSql(printerInfo.CompanyAddress.Substring(0, Math.Min(4, printerInfo.CompanyAddress.Length)).TrimEnd().ToUpper()) + "' AND " +
                        "EMAIL = '" + EscapeSql(printerInfo.EmailAddress) + "'";
                id = DBClass.GetDataValueHost(stSQL);

                if(id == null)
                {
                    id = ClassUtil.GetNewBusinessId();
                }

                // The found id, or a new one when no row matches; it stays null only when the
                // host can't be reached, so the next save queries again.
                printerInfo.BusinessId = id;
            }

            try
            {
                // Indented formatting keeps the file readable; the whole object, printer list and
                // test flags included, is written each time.
                stConfig = JsonConvert.SerializeObject(printerInfo, Newtonsoft.Json.Formatting.Indented);

                File.WriteAllText(jsonFile, stConfig);
                // Runs only after the file write succeeds, so it never sees a half-saved
                // configuration.
                ClassUtil.SetPrinterInfoForUtil();

                ret = true;
            }
            catch (Exception oe)
            {
                MessageBox.Show(oe.Message, "Print Delivery Order");
            }

            return ret;
        }

        /// <summary>
        /// Only turns the buttons lime for flags that are set; it never resets a colour, so a
        /// button that turned lime earlier stays lime after a reload.
        /// </summary>
        private void UpdateTestButtonColor()
        {
            if (printerInfo.EmailTestPassed) { btnTestEmail.BackColor = Color.Lime; }
            if (printerInfo.PrinterTestPassed) { btnTest.BackColor = Color.Lime; }
        }
        private void txtPopServer_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(this.txtPopServer, "Search Google for detail. For example, if you are using hotmail, search for 'hotmail pop server'");
        }

        private void txtPrinterName_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(this.txtPrinterName, "Printer name must match with Opos .net utility's logical device name.");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The whole save is gated on the copy count; if FormStart.IsNumber rejects it, the
            // form stays open and nothing is changed.
            if (FormStart.IsNumber(txtNumberOfCopy.Text.Trim()))
            {
                printerInfo.CompanyName = txtCompanyName.Text.Trim();
                printerInfo.CompanyAddress = txtAddress.Text.Trim();
                printerInfo.EmailAddress = txtEmailAddress.Text.Trim();
                printerInfo.EmailPassword = txtEmailPassword.Text.Trim();
                printerInfo.PopServer = txtPopServer.Text.Trim();
                printerInfo.PhoneNumber = txtPhoneNumber.Text.Trim();
                printerInfo.WebSite = txtWebSite.Text.Trim();

                try
                {
                    // A port that doesn't parse, or an empty one, is saved as 0.
                    printerInfo.PopPort = Convert.ToInt32(txtPopPort.Text.Trim());
                }
                catch
                {
                    printerInfo.PopPort = 0;
                }

                try
                {
                    // An empty selection makes Convert.ToBoolean throw, and SSL is then saved as
                    // true; the same default applies to auto confirm below.
                    printerInfo.UseSSL = Convert.ToBoolean(cBoxUseSSL.Text);
                }
                catch
                {
                    printerInfo.UseSSL = true;
                }

                try
                {
                    printerInfo.AutoConfirm = Convert.ToBoolean(cBoxAutoConfirm.Text);
                }
                catch
                {
                    printerInfo.AutoConfirm = true;
                }

                printerInfo.Footer = txtFooter.Text.Trim();

                // The saved printer flag follows whether the printer list holds a printer, not
                // whether the last test printed.
                if (printerInfo.PrinterList != null && printerInfo.PrinterList.Count > 0)
                {
                    printerInfo.PrinterTestPassed = true;
                }
                else
                {
                    printerInfo.PrinterTestPassed = false;
                }

                // Only the printer whose name equals the combo-box text gets the current copy type
                // and count; other printers keep their stored settings, and nothing changes when
                // no name matches.
                if (printerInfo.PrinterList != null)
                {
                    foreach (Printer rec in printerInfo.PrinterList)
                    {
                        if (rec.PrinterName == cBoxPrinters.Text)
                        {
                            rec.CopyType = GetPrinterCopyType();
                            // This converts the untrimmed text, while the check above tested the
                            // trimmed text.
                            rec.NumberOfCopy = Convert.ToInt32(txtNumberOfCopy.Text);
                            break;
                        }
                    }
                }

                if (printerInfo.CompanyName != null && printerInfo.CompanyAddress != null && printerInfo.EmailAddress != null)
                {
                    // Every outcome of the save closes the form; only a failed copy-count check
                    // keeps it open.
                    if (UpdateConfig())
                    {
                        this.Close();
                    }
                    else
                    {
                        MessageBox.Show("Failed to update config. Closing this window...", "Print Delivery Order");
                        this.Close();
                    }
                }
                else
                {
                    MessageBox.Show("Failed to update config. Required fields are not set.", "Print Delivery Order");
                    this.Close();
                }
            }
            else
            {
                MessageBox.Show("Enter number of copy.", "Print Delivery Oder");
            }
        }

        private void txtCompanyName_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(this.txtCompanyName, "Company name will be printed on customer's copy.");
        }

        private void txtAddress_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(this.txtAddress, "Company's street address only. Do not enter city, state or zip info.");
        }

        private void txtWebSite_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(this.txtWebSite, "Company web site will be printed on customer's copy. Blank if not available.");
        }

        private void txtEmailAddress_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(this.txtEmailAddress, "Email address where orders are sent by delivery companies.");
        }

        /// <summary>
        /// The wait cursor is shown before the checks and is reset on every path.
        /// </summary>
        private void btnTestEmail_Click(object sender, EventArgs e)
        {

            this.Cursor = Cursors.WaitCursor;

            // All five email fields must be filled, with an SSL value chosen, before the test
            // runs.
            if (txtEmailAddress.Text.Length > 0 &&
                txtEmailPassword.Text.Length > 0 &&
                cBoxUseSSL.SelectedIndex > -1 &&
                txtPopServer.Text.Length > 0 &&
                txtPopPort.Text.Length > 0)
            {
                // The port and SSL fields are converted only after the non-empty checks above; a port
                // that does not parse is tried as 0 and fails. The cursor is reset on every branch
                // before a message box appears.
                if (ClassUtil.IsValidEmail(txtPopServer.Text.Trim(), 
                                    int.TryParse(txtPopPort.Text.Trim(), out int port) ? port : 0, 
                                    Convert.ToBoolean(cBoxUseSSL.Text),
                                    txtEmailAddress.Text.Trim(), 
                                    txtEmailPassword.Text.Trim()))
                {
                    // The flag is set only in memory; it reaches the file when Save and Exit or
                    // Remove next calls UpdateConfig.
                    printerInfo.EmailTestPassed = true;

                    btnTestEmail.BackColor = Color.Lime;
                    // ClassUtil.SetUserEmail is called only after a passing test.
                    ClassUtil.SetUserEmail(txtEmailAddress.Text.Trim());

                    this.Cursor = Cursors.Default;
                    MessageBox.Show("Valid email configuration.", "Print Delivery Order");
                }
                else
                {
                    printerInfo.EmailTestPassed = false;
                    // A failed test clears both the flag and the colour, so an earlier pass no
                    // longer counts.
                    btnTestEmail.BackColor = System.Drawing.SystemColors.Control;

                    this.Cursor = Cursors.Default;
                    MessageBox.Show("Invalid email configuration.", "Print Delivery Order");
                }
            }
            else
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show("Please enter all the information for email test.", "Print Delivery Order");
            }
        }

        /// <summary>
        /// Both the email test and the printer flag must be true; the printer flag is recomputed
        /// from the printer list on Save and Exit.
        /// </summary>
        public bool GetTestPassed()
        {
            return printerInfo.EmailTestPassed && printerInfo.PrinterTestPassed;
        }

        /// <summary>
        /// Adds a printer under the given name unless one with the same name exists; a duplicate
        /// keeps its stored settings. Returns true in both cases, then rebuilds the drop-down and
        /// selects its last entry.
        /// </summary>
        private bool AddPrinter(string printerName)
        {
            bool added = false;
            bool exist = false;

            if (printerInfo.PrinterList != null)
            {
                for (int i = 0; i < printerInfo.PrinterList.Count; i++)
                {
                    if (printerInfo.PrinterList[i].PrinterName == printerName)
                    {
                        exist = true;
                        break;
                    }
                }
            }
          
            if(!exist)
            {
                Printer rec = new Printer()
                {
                    PrinterName = printerName,
                    CopyType = GetPrinterCopyType(),
                    NumberOfCopy = Convert.ToInt32(txtNumberOfCopy.Text.Trim()),
                    TestPassed = true
                };

                // A config loaded without a printer list, or never loaded, gets its list created
                // here.
                if (printerInfo.PrinterList == null) { printerInfo.PrinterList = new List<Printer>(); }
              
                printerInfo.PrinterList.Add(rec);

                exist = true;
            }

            if (exist)
            {
                added = true;

                if (printerInfo.PrinterList != null)
                {
                    cBoxPrinters.Items.Clear();

                    for (int i = 0; i < printerInfo.PrinterList.Count; i++)
                    {
                        cBoxPrinters.Items.Add(printerInfo.PrinterList[i].PrinterName);
                    }
                    
                    try
                    {
                        // Selecting the last entry, which is the new printer when one was added,
                        // fires cBoxPrinters_SelectedIndexChanged and reloads the fields from that
                        // record.
                        cBoxPrinters.SelectedIndex = cBoxPrinters.Items.Count-1;
                    }
                    catch
                    {

                    }
                }
            }

            return added;
        }

        /// <summary>
        /// Casts every control in gBoxType to RadioButton and returns the text of the checked one,
        /// "Kitchen", "Customer" or "Both", or null when none is checked.
        /// cBoxPrinters_SelectedIndexChanged matches the stored text back to a button the same way,
        /// so the button texts serve as the saved values.
        /// </summary>
        private string GetPrinterCopyType()
        {
            string ret = null;

            foreach (RadioButton rb in gBoxType.Controls)
            {
                if (rb.Checked)
                {
                    ret = rb.Text;
                    break;
                }
            }

            return ret;
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            string text2print = null;
       
            // The checks run in order: printer name, copy count present, count numeric, count
            // above zero. For example, "0" passes the first three and is stopped by the last with
            // its own message.
            if (txtPrinterName.Text.Length > 0)
            {
                if (txtNumberOfCopy.Text.Length > 0)
                {
                    if (FormStart.IsNumber(txtNumberOfCopy.Text.Trim()))
                    {
                        if (Convert.ToInt32(txtNumberOfCopy.Text.Trim()) > 0)
                        {
                            this.Cursor = Cursors.WaitCursor;
                            // The text sent to the printer is the logical device name itself, so
                            // the printout shows which printer answered.
                            text2print = txtPrinterName.Text.Trim();

                            if (ClassUtil.PrintTestString(text2print))
                            {
                                this.Cursor = Cursors.Default;
                                
                                // The pass is recorded in memory and the printer is added to the
                                // list; the file is written only on Save and Exit or Remove.
                                printerInfo.PrinterTestPassed = true;
                                
                                if (AddPrinter(txtPrinterName.Text.Trim()))
                                {
                                    btnTest.BackColor = Color.Lime;
                                    MessageBox.Show("Test passed. " + Environment.NewLine + text2print + " is registered to configuration file.", "Print Delivery Order");
                                }
                            }
                            else
                            {
                                // A failed test leaves the flag, the button colour and the printer
                                // list unchanged.
                                this.Cursor = Cursors.Default;
                                MessageBox.Show("Test failed." + Environment.NewLine + Environment.NewLine + "Make sure printer was configured by OPOS utility, using valid IP address and Logical Device Name as below..." + Environment.NewLine + Environment.NewLine +
                                     "Logical Device Name: " + txtPrinterName.Text + Environment.NewLine +
                                     "Device Category: PosPrinter" + Environment.NewLine +
                                     "Device Name: Your printer model" + Environment.NewLine +
                                     "Port Type: Wired Network or Wireless Network" + Environment.NewLine +
                                     "IP Address: Get it from [DeviceList]." + Environment.NewLine +
                                     "Device Detailes: Do not adjust anything.", "Print Delivery Order");
                            }
                        }
                        else
                        {
                            MessageBox.Show("Number of copy must be greater than 0.", "Print Delivery Order");
                        }
                    }
                    else
                    {
                        MessageBox.Show("Invalid number of copy.", "Print Delivery Order");
                    }
                }
                else
                {
                    MessageBox.Show("Enter number of copy to print.", "Print Delivery Order");
                }
            }
            else
            {
                MessageBox.Show("Enter printer name.", "Print Delivery Order");
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Starts the named executable in a maximized window, with the help page address as its
            // argument.
            ProcessStartInfo proc = new ProcessStartInfo("IExplore.exe");
            proc.WindowStyle = System.Diagnostics.ProcessWindowStyle.Maximized;

            proc.Arguments = "www.pos-vendor.example/PrintDelivery";

            Process.Start(proc);
        }

        private void txtPhoneNumber_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(this.txtPhoneNumber, "Phone number will be printed on customer copy.");
        }

        private void txtEmailPassword_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(this.lblEmailPass, "Password for the email.");
        }

        private void txtPopPort_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(this.txtPopPort, "POP setting you got from the POP Server config by searcing online.");
        }

        private void cBoxUseSSL_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(this.cBoxUseSSL, "POP setting you got from the POP Server config by searching online.\nIf your search result shows 'SSL', that means you need set this value as true.");
        }

        private void cBoxAutoConfirm_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(this.cBoxAutoConfirm, "Confirms order automatically." + Environment.NewLine + "Set false, if you want to confirm via email link.");
        }

        private void btnTestEmail_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(this.btnTestEmail, "Must pass this test to print orders.");
        }

        private void btnTest_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(this.btnTest, "Must pass this test to print orders." + Environment.NewLine + "Make sure run at least 2 times to test printer." + Environment.NewLine + "If passed, printer will be added to the configuration file.");
        }

        private void txtFooter_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(this.txtFooter, "Enter customer copy's footer for advertising your store." + Environment.NewLine + "This applies to customer copy only." + Environment.NewLine + "Empty, if you choose not to show anything.");
        }

        /// <summary>
        /// Fires whenever the selection changes, including when GetConfig sets the text during
        /// load, so the notice can appear at start-up.
        /// </summary>
        private void cBoxAutoConfirm_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cBoxAutoConfirm.Text == "true")
            {
                MessageBox.Show("Auto Confirm is on now. When order is received, a new web browser will be started. Do not close this browser. If closed by user before confirmation process is done, order will not be confirmed. This browser sends message to confirmation page, and will be automatically closed by this application later.", "Print Delivery Order");
            }
        }

        /// <summary>
        /// Resets the copy type to Both and clears both fields, then refills them from the list
        /// entry whose name matches the selection. With no match, a blank Printer is used, so the
        /// name stays empty and the count shows that type's default.
        /// </summary>
        private void cBoxPrinters_SelectedIndexChanged(object sender, EventArgs e)
        {
            rbtnBoth.Checked = true;
            txtNumberOfCopy.Clear();
            txtPrinterName.Clear();

            Printer printer = new Printer();

            foreach (Printer rec in printerInfo.PrinterList)
            {
                if (rec.PrinterName == cBoxPrinters.SelectedItem.ToString())
                {
                    printer = rec;
                    break;
                }
            }

            txtPrinterName.Text = printer.PrinterName;
            txtNumberOfCopy.Text = printer.NumberOfCopy.ToString();

            // The radio button whose text equals the stored CopyType is checked; an unknown or
            // null type leaves Both checked from the reset above.
            foreach (RadioButton rb in gBoxType.Controls)
            {
                if (printer.CopyType == rb.Text)
                {
                    rb.Checked = true;
                    break;
                }
            }

            // Only a passing printer turns the button lime; a failing one leaves whatever colour
            // the button already has.
            if (printer.TestPassed)
            {
                btnTest.BackColor = Color.Lime;
            }
        }

        private void cBoxPrinters_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(this.cBoxPrinters, "Orders will be printed to all registered printers." + Environment.NewLine + "To add a new printer," + Environment.NewLine + "enter [Printer Name] and click [Test and Update] button.");
        }

        private void rbtnKitchen_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(this.rbtnKitchen, "Kitchen copy with menu in large font.");
        }

        private void rbtnCustomer_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(this.rbtnCustomer, "Customer copy with menu in small font" + Environment.NewLine + "and footer information");
        }

        private void rbtnBoth_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(this.rbtnBoth, "Kitchen copy and customer copy." + Environment.NewLine + "Only 1 customer copy.");
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            bool removed = false;
            string name = null;

            // With an empty list there is nothing to remove and the handler does nothing.
            if(cBoxPrinters.Items.Count > 0)
            {
                // The name is captured before the list is cleared, since clearing empties the
                // combo-box text.
                name = cBoxPrinters.Text;

                if(MessageBox.Show("Remove " + name + "?", "Print Delivery Order", MessageBoxButtons.OKCancel).Equals(DialogResult.OK))
                {
                    // On OK the drop-down and fields are cleared first; they are rebuilt from the
                    // saved file by GetConfig once the removal is saved.
                    cBoxPrinters.Items.Clear();
                    cBoxPrinters.Text = "";
                    rbtnBoth.Checked = true;
                    txtNumberOfCopy.Clear();
                    txtPrinterName.Clear();

                    for (int i = 0; i < printerInfo.PrinterList.Count; i++)
                    {
                        if(printerInfo.PrinterList[i].PrinterName == name)
                        {
                            // Only the first entry with that name is removed, and the loop stops
                            // there.
                            printerInfo.PrinterList.RemoveAt(i);
                            removed = true;
                            break;
                        }
                    }
                }


                if(removed)
                {
                    // Removing the last printer clears the printer flag, so GetTestPassed turns
                    // false.
                    if(printerInfo.PrinterList.Count == 0)
                    {
                        printerInfo.PrinterTestPassed = false;
                    }

                    // The removal is written straight away; GetConfig then reloads the file,
                    // refills the drop-down and selects the first remaining printer. If the save
                    // fails, the list stays cleared until the form is reopened.
                    if(UpdateConfig())
                    {
                        GetConfig();
                    }
                }
            }

        }

        private void txtNumberOfCopy_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(this.txtNumberOfCopy, "Number of copy each printer will print.");
        }


    }
}

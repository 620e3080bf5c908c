/*
 * Drives the configuration form through its handlers, called by name, against the shared program
 * folder, a local MySQL database reached through the mysql command-line client, a local POP3
 * server and the test printer. One test saves and exits and checks which business id ends up in
 * PdoConfig.json. Another adds a printer while the start form is listening and checks that the
 * very next order reaches it. The last two run the email and printer tests and check what lands in
 * the form's printerInfo field.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;
using Xunit;

namespace Print_Delivery_Order.Tests
{
    [Collection("Program folder")]
    public class ConfigTests
    {
        /// <summary>
        /// Runs the statement through the mysql client on the almetra database and fails the test
        /// on a nonzero exit code. The statement is wrapped in double quotes on the command line,
        /// so it may use single quotes only, as the callers here do.
        /// </summary>
        private static void Sql(string sql)
        {
            using (Process p = Process.Start(new ProcessStartInfo("mysql", "almetra -e \"" + sql + "\"") { UseShellExecute = false }))
            {
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
            }
        }

        /// <summary>
        /// Overrides the company name and street in a freshly written config, then loads FormConfig
        /// and clicks Close, which must raise no dialog. The returned object is the config as the
        /// form wrote it back to disk, so its BusinessId shows what saving chose.
        /// </summary>
        private static ClassPrinterInfo SaveAndExit(string companyName, string address = "5 Oak Ave")
        {
            TestSupport.ResetFolder(1000);
            ClassPrinterInfo info = TestSupport.WriteConfig();
            info.CompanyName = companyName;
            info.CompanyAddress = address;
            File.WriteAllText(Program.pdoDir + "PdoConfig.json", JsonConvert.SerializeObject(info));

            using (FormConfig form = new FormConfig())
            {
                TestSupport.Call(form, "FormConfig_Load", form, EventArgs.Empty);
                Assert.Empty(TestSupport.AnswerDialogs(() => TestSupport.Click(form, "btnClose_Click")));
            }
            return JsonConvert.DeserializeObject<ClassPrinterInfo>(File.ReadAllText(Program.pdoDir + "PdoConfig.json"));
        }

        [Fact]
        public void SaveAndExitStoresTheHostBusinessId()
        {
            // The database holds one business, id 41, whose name is the upper-cased company name
            // and whose street is the start of the default address.
            Sql("DELETE FROM tblBUSINESS; INSERT INTO tblBUSINESS (ID, BUSINESSNAME, STREET, EMAIL) VALUES (41, 'GOLDEN WOK', '5 OA', '" + TestSupport.MailUser + "')");
            // With matching name and street the saved config takes id 41 from that row, and the
            // company name and the first printer written by WriteConfig survive the save.
            ClassPrinterInfo saved = SaveAndExit("Golden Wok");
            Assert.Equal("41", saved.BusinessId);
            Assert.Equal("Golden Wok", saved.CompanyName);
            Assert.Equal(TestSupport.PrinterName, saved.PrinterList[0].PrinterName);

            // no row matches: the new id is kept
            Assert.Equal("42", SaveAndExit("Silver Wok").BusinessId);
            // The same name at another street does not get 41 either. Both unmatched saves are
            // expected to give 42, not 42 and then 43.
            Assert.Equal("42", SaveAndExit("Golden Wok", "12").BusinessId);
        }

        [Fact]
        public void APrinterSavedWhileListeningPrintsTheNextOrder()
        {
            TestSupport.ResetFolder(1000);
            TestSupport.WriteConfig();
            // An empty file named FrontPrinter is created in the printer folder; the printed order
            // is later read back from it, so output for that printer lands in this file.
            File.WriteAllText(TestSupport.PrinterDir + "FrontPrinter", "");
            Mailbox.Clear();
            TestSupport.WithFormStart(form =>
            {
                using (FormConfig config = new FormConfig())
                {
                    TestSupport.Call(config, "FormConfig_Load", config, EventArgs.Empty);
                    TestSupport.Get<TextBox>(config, "txtPrinterName").Text = "FrontPrinter";
                    TestSupport.Get<TextBox>(config, "txtNumberOfCopy").Text = "1";
                    // The printer test adds FrontPrinter with one copy and Close saves it, all
                    // while FormStart keeps running; the dialogs are answered without checking
                    // their text.
                    TestSupport.AnswerDialogs(() => TestSupport.Click(config, "btnTest_Click"));
                    TestSupport.AnswerDialogs(() => TestSupport.Click(config, "btnClose_Click"));
                }
                Mailbox.Put(Mailbox.Grubhub("555", "Ann Lee", "$10.00", DateTimeOffset.Now));
                // The timer handler is called directly, so the mailbox is read once, now, after
                // the save.
                TestSupport.Call(form, "Timer_Tick", null, EventArgs.Empty);
            });
            // The order arrives only after the save, so finding it in FrontPrinter's file shows
            // that the listening form used the newly saved printer.
            Assert.Contains("Grubhub Order: 555", TestSupport.Printed());
            Assert.Contains("Grubhub Order: 555", File.ReadAllText(TestSupport.PrinterDir + "FrontPrinter"));
        }

        [Fact]
        public void EmailTestPassesOnlyWithTheRightPassword()
        {
            TestSupport.ResetFolder(1000);
            using (FormConfig form = new FormConfig())
            {
                TestSupport.Get<TextBox>(form, "txtEmailAddress").Text = TestSupport.MailUser;
                TestSupport.Get<TextBox>(form, "txtPopServer").Text = "127.0.0.1";
                TestSupport.Get<TextBox>(form, "txtPopPort").Text = "1110";
                TestSupport.Get<ComboBox>(form, "cBoxUseSSL").SelectedIndex = 1;

                TestSupport.Get<TextBox>(form, "txtEmailPassword").Text = "wrong";
                // A wrong password fails with the single "Invalid" dialog.
                Assert.Equal(new[] { "Invalid email configuration." }, TestSupport.AnswerDialogs(() => TestSupport.Click(form, "btnTestEmail_Click")));
                TestSupport.Get<TextBox>(form, "txtEmailPassword").Text = TestSupport.MailPassword;
                // A port that is not a number gives the same single dialog rather than an
                // unhandled exception, and afterwards the form's cursor must be the default one
                // again.
                TestSupport.Get<TextBox>(form, "txtPopPort").Text = "pop";
                Assert.Equal(new[] { "Invalid email configuration." }, TestSupport.AnswerDialogs(() => TestSupport.Click(form, "btnTestEmail_Click")));
                Assert.Equal(Cursors.Default, form.Cursor);
                TestSupport.Get<TextBox>(form, "txtPopPort").Text = "1110";
                // Failed tests leave EmailTestPassed false in the form's printerInfo.
                Assert.False(TestSupport.Get<ClassPrinterInfo>(form, "printerInfo").EmailTestPassed);

                TestSupport.Get<TextBox>(form, "txtEmailPassword").Text = TestSupport.MailPassword;
                // The owner address is removed from AppFile.json before the passing test, so
                // GetUserEmail returning the mail user afterwards shows that the passing test is
                // what stores the tested address.
                File.WriteAllText(Program.pdoDir + "AppFile.json", File.ReadAllText(Program.pdoDir + "AppFile.json").Replace("owner@restaurant.test", ""));
                Assert.Equal(new[] { "Valid email configuration." }, TestSupport.AnswerDialogs(() => TestSupport.Click(form, "btnTestEmail_Click")));
                Assert.True(TestSupport.Get<ClassPrinterInfo>(form, "printerInfo").EmailTestPassed);
                Assert.Equal(TestSupport.MailUser, ClassUtil.GetUserEmail());
            }
        }

        [Fact]
        public void PrinterTestAddsOnlyASetUpDevice()
        {
            TestSupport.ResetFolder(1000);
            using (FormConfig form = new FormConfig())
            {
                TestSupport.Get<TextBox>(form, "txtNumberOfCopy").Text = "2";
                TestSupport.Get<TextBox>(form, "txtPrinterName").Text = "NoSuchPrinter";
                // An unknown printer fails the test, and PrinterList is still null because a
                // failed test adds nothing.
                Assert.StartsWith("Test failed.", TestSupport.AnswerDialogs(() => TestSupport.Click(form, "btnTest_Click"))[0]);
                Assert.Null(TestSupport.Get<ClassPrinterInfo>(form, "printerInfo").PrinterList);

                TestSupport.Get<TextBox>(form, "txtPrinterName").Text = TestSupport.PrinterName;
                // The known test printer passes and is added as the first entry with the copy
                // count parsed from the text box, 2, and the test page text reaches the printed
                // output.
                Assert.StartsWith("Test passed.", TestSupport.AnswerDialogs(() => TestSupport.Click(form, "btnTest_Click"))[0]);
                Printer added = TestSupport.Get<ClassPrinterInfo>(form, "printerInfo").PrinterList[0];
                Assert.Equal(TestSupport.PrinterName, added.PrinterName);
                Assert.Equal(2, added.NumberOfCopy);
                Assert.Contains("Print Delivery Order test", TestSupport.Printed());
            }
        }
    }
}

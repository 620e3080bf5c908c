/*
 * Feeds orders through a test mailbox and calls the start form's timer handler directly. It then
 * checks the printed output, the per-company daily logs, the saved orders and the running
 * threshold that each order's amount is taken off. The tests cover repeated ticks, blocked
 * customers, orders from other days, DoorDash numbers from the subject or the PDF, unreadable
 * attachments and reprinting.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Print_Delivery_Order.Tests
{
    /// <summary>
    /// Every test class marked with this collection runs one test at a time, since they all reset
    /// and write the same program and log folders.
    /// </summary>
    [CollectionDefinition("Program folder", DisableParallelization = true)]
    public class ProgramFolder { }

    [Collection("Program folder")]
    public class ListeningTests
    {
        /// <summary>
        /// The daily log for one company is named "&lt;company&gt; yyyyMMdd.log" in the log folder.
        /// A missing file reads as empty, so a test can assert that nothing was logged.
        /// </summary>
        private static string Log(string company)
        {
            string file = Program.logDir + company + " " + DateTime.Now.ToString("yyyyMMdd") + ".log";
            return File.Exists(file) ? File.ReadAllText(file) : "";
        }

        private static string ProgramLog()
        {
            // The program's own daily log; unlike Log, this throws if the file does not exist.
            return File.ReadAllText(Program.logDir + "Print Delivery Order " + DateTime.Now.ToString("yyyyMMdd") + ".log");
        }

        private static void Listen(Action<FormStart> test, bool autoConfirm = false)
        {
            // Every listening test writes the same config except for autoConfirm, which only the
            // blocked-customer test turns on.
            TestSupport.WriteConfig("Both", 1, autoConfirm);
            TestSupport.WithFormStart(test);
        }

        private static void Tick(FormStart form)
        {
            // Calling Timer_Tick directly checks the mailbox once, at once, instead of waiting for
            // the timer.
            TestSupport.Call(form, "Timer_Tick", null, EventArgs.Empty);
        }

        [Fact]
        public void PrintsLogsSavesAndChargesEachOrderOnce()
        {
            TestSupport.ResetFolder(1000);
            Mailbox.Clear();
            Mailbox.Put(Mailbox.DoorDash("A1B2C3", "John D.", "$35.50", DateTimeOffset.Now));
            Mailbox.Put(Mailbox.Grubhub("12345678", "Jane Smith", "$42.00", DateTimeOffset.Now));

            Listen(form =>
            {
                Tick(form);
                string printed = TestSupport.Printed();
                Assert.Contains("DoorDash Order: A1B2C3", printed);
                // Customer names are printed and logged in upper case.
                Assert.Contains("Customer: JOHN D.", printed);
                Assert.Contains("1x Kung Pao Chicken", printed);
                Assert.Contains("- Extra spicy", printed);
                Assert.Contains("[Label: John D.]", printed);
                Assert.Contains("Grubhub Order: 12345678", printed);
                Assert.Contains("Customer: JANE SMITH", printed);
                Assert.Contains("2 Pad Thai", printed);
                Assert.Contains("- No peanuts", printed);
                Assert.Contains("Include napkins and utensils", printed);
                Assert.Contains("5 Oak Ave", printed);
                Assert.Contains("Thank you!", printed);

                Assert.Contains("@ JOHN D. @ A1B2C3:$35.50", Log("DoorDash"));
                Assert.Contains("@ JANE SMITH @ 12345678:$42.00", Log("Grubhub"));
                // The saved ids are sorted before comparing, so the order in which the mails were
                // handled does not matter; digits sort before letters.
                Assert.Equal(new[] { "12345678", "A1B2C3" }, ClassUtil.GetSavedOrders().Select(o => o.OrderId).OrderBy(o => o).ToArray());
                // 1000 - 35.50 - 42.00 leaves 922.50 after both orders.
                Assert.Equal(1000m - 35.50m - 42.00m, ClassUtil.GetCurrentThreshold());

                // A second tick must print nothing more, add no DoorDash log line and leave the
                // threshold at 922.50, so each order is handled once.
                Tick(form);
                Assert.Equal(printed, TestSupport.Printed());
                Assert.Single(Log("DoorDash").Trim().Split('\n'));
                Assert.Equal(1000m - 35.50m - 42.00m, ClassUtil.GetCurrentThreshold());
            });
        }

        [Fact]
        public void BlockedCustomerIsPrintedWithWarningButNotConfirmed()
        {
            TestSupport.ResetFolder(1000);
            // The blocked list already names order B2's customer, in upper case, from an earlier
            // DoorDash order OLD1.
            File.WriteAllText(Program.logDir + "BlockedList.dat", "12/1/2026 10:00:00 AM @ DoorDash @ JOHN D. @ 20.00 @ OLD1\n");
            Mailbox.Clear();
            Mailbox.Put(Mailbox.DoorDash("B2", "John D.", "$20.00", DateTimeOffset.Now));
            Mailbox.Put(Mailbox.DoorDash("C3", "Amy K.", "$15.00", DateTimeOffset.Now));

            // One tick with autoConfirm on handles both orders.
            Listen(Tick, true);
            string printed = TestSupport.Printed();
            // Each copy is taken from its order number up to the next "cut" in the output, so the
            // warning is checked inside that copy only.
            string blockedCopy = printed.Substring(printed.IndexOf("Order: B2"));
            Assert.Contains("NOT CONFIRMED", blockedCopy.Substring(0, blockedCopy.IndexOf("cut")));
            string otherCopy = printed.Substring(printed.IndexOf("Order: C3"));
            Assert.DoesNotContain("NOT CONFIRMED", otherCopy.Substring(0, otherCopy.IndexOf("cut")));
            // Only the customer who is not blocked is confirmed: the link is asked for (and fails here).
            Assert.Single(ProgramLog().Split('\n'), l => l.Contains("ConfirmOrder"));
        }

        [Fact]
        public void PrintsOnlyOrdersSentToday()
        {
            TestSupport.ResetFolder(1000);
            Mailbox.Clear();
            // This order was sent yesterday and must not be printed.
            Mailbox.Put(Mailbox.Grubhub("555", "Old Customer", "$10.00", DateTimeOffset.Now.AddDays(-1)));
            // sent this evening: in UTC (test.sh runs the tests behind UTC) it is already tomorrow
            Mailbox.Put(Mailbox.Grubhub("556", "Late Customer", "$11.00", new DateTimeOffset(DateTime.Today.AddHours(23.5))));

            Listen(Tick);
            Assert.DoesNotContain("Order: 555", TestSupport.Printed());
            // The late order counts as today: it is the only Grubhub log line, and 1000 - 11 = 989
            // shows that only it was charged.
            Assert.Contains("@ LATE CUSTOMER @ 556:$11.00", Log("Grubhub"));
            Assert.Single(Log("Grubhub").Trim().Split('\n'));
            Assert.Equal(989m, ClassUtil.GetCurrentThreshold());
        }

        [Fact]
        public void DoorDashOrdersAreKeptByTheSubjectsNumber()
        {
            TestSupport.ResetFolder(1000);
            Mailbox.Clear();
            Mailbox.Put(Mailbox.DoorDash("A1", "John D.", "$10.00", DateTimeOffset.Now));
            Listen(form =>
            {
                // The first tick handles A1 at $10.
                Tick(form);
                // the PDF's number differs from the subject's; the next PDF gives none in its form;
                // the newest mail is no order
                Mailbox.Put(Mailbox.DoorDash("B2", "Amy K.", "$20.00", DateTimeOffset.Now, Mailbox.OrderPdf("7781", "Amy K.", "$20.00")));
                // This PDF gives the number only as "Order Number C3" text, and the order is still
                // printed and logged as C3.
                Mailbox.Put(Mailbox.DoorDash("C3", "Bea M.", "$30.00", DateTimeOffset.Now, Mailbox.OrderPdf("C3", "Bea M.", "$30.00", "Order Number C3")));
                // The notice is built like a $5 order, but its subject is changed to one that is
                // no order.
                MimeKit.MimeMessage notice = Mailbox.DoorDash("D4", "Dan P.", "$5.00", DateTimeOffset.Now);
                notice.Subject = "Your order summary";
                Mailbox.Put(notice);
                // The second tick must not charge B2 or C3 again.
                Tick(form);
                Tick(form);
            });
            string printed = TestSupport.Printed();
            // B2 is printed under the PDF's number 7781 but logged under the subject's number B2.
            Assert.Contains("DoorDash Order: 7781", printed);
            Assert.Contains("DoorDash Order: C3", printed);
            Assert.Contains("Customer: BEA M.", printed);
            Assert.Contains("@ AMY K. @ B2:$20.00", Log("DoorDash"));
            Assert.Contains("@ BEA M. @ C3:$30.00", Log("DoorDash"));
            // 1000 - 10 - 20 - 30 = 940; the $5 notice is not among the charges.
            Assert.Equal(940m, ClassUtil.GetCurrentThreshold());
        }

        [Fact]
        public void UnreadableOrderPrintsKitchenNotice()
        {
            TestSupport.ResetFolder(1000);
            Mailbox.Clear();
            // The attachment is three bytes that form no PDF.
            Mailbox.Put(Mailbox.DoorDash("D4", "Bob R.", "$12.00", DateTimeOffset.Now, new byte[] { 1, 2, 3 }));

            Listen(Tick);
            // The kitchen still gets a printed notice naming the company, and the threshold is not
            // charged.
            Assert.Contains("Failed to print order DoorDash:", TestSupport.Printed());
            Assert.Equal(1000m, ClassUtil.GetCurrentThreshold());
        }

        [Fact]
        public void ReprintsSavedOrder()
        {
            TestSupport.ResetFolder(1000);
            TestSupport.WriteConfig();
            // The order is saved directly, without any mail, so only FormReprint can print it.
            ClassUtil.SaveOrder(new Order() { DeliveryCompany = "Grubhub", OrderId = "777", Customer = "ANN", Prepaid = true, Lines = new System.Collections.Generic.List<string>() { "1 Soup" } });

            using (FormReprint form = new FormReprint())
            {
                TestSupport.Call(form, "FormReprint_Load", form, EventArgs.Empty);
                Assert.Equal(new[] { "Select order to reprint." }, TestSupport.AnswerDialogs(() => TestSupport.Click(form, "btnReprint_Click")));
                // Selecting the only saved order, index 0, prints it with its header and item
                // line.
                TestSupport.Get<ListBox>(form, "listBoxOrders").SelectedIndex = 0;
                Assert.Equal(new[] { "Order is printed." }, TestSupport.AnswerDialogs(() => TestSupport.Click(form, "btnReprint_Click")));
            }
            Assert.Contains("Grubhub Order: 777", TestSupport.Printed());
            Assert.Contains("1 Soup", TestSupport.Printed());
        }
    }
}

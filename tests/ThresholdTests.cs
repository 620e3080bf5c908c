/*
 * Checks how the threshold, a decimal balance set by TestSupport.ResetFolder, governs the main
 * form and its threshold windows. The cases are running out while mail is checked, a notice mailed
 * at startup when the threshold is low, and what the threshold window shows. The last case is
 * FormAdjustThreshold crediting a payment, found by transaction id on a local payment service,
 * exactly once.
 */
using System;
using System.Windows.Forms;
using PaymentService;
using Xunit;

namespace Print_Delivery_Order.Tests
{
    [Collection("Program folder")]
    public class ThresholdTests
    {
        [Fact]
        public void StopsSearchingOnceThresholdIsUsedUp()
        {
            // Starting at 40, the $42.00 order drives the threshold to 40 − 42 = −2, the value
            // asserted after the first tick.
            TestSupport.ResetFolder(40);
            TestSupport.WriteConfig();
            Mailbox.Clear();
            Mailbox.Put(Mailbox.Grubhub("111", "Jane Smith", "$42.00", DateTimeOffset.Now));

            TestSupport.WithFormStart(form =>
            {
                // Calling Timer_Tick directly runs one mail check without waiting for the timer.
                TestSupport.Call(form, "Timer_Tick", null, EventArgs.Empty);
                Assert.Equal(-2m, ClassUtil.GetCurrentThreshold());
                Mailbox.Put(Mailbox.Grubhub("222", "Ann Lee", "$10.00", DateTimeOffset.Now));
                TestSupport.Call(form, "Timer_Tick", null, EventArgs.Empty);
                // The second tick stops listening, and order 222 never reaches the printed output.
                Assert.Equal("Threshold is too low. Not listening.", TestSupport.Get<ToolStripStatusLabel>(form, "toolStriplbl").Text);
            });
            Assert.DoesNotContain("Order: 222", TestSupport.Printed());
        }

        [Fact]
        public void LowThresholdNoticeIsMailed()
        {
            TestSupport.ResetFolder(100);
            TestSupport.WriteConfig();
            using (SmtpSink sink = new SmtpSink())
            {
                // The callback is empty because starting the form alone must send the notice when
                // the threshold is 100.
                TestSupport.WithFormStart(form => { });
                // Assert.Single checks that exactly one message arrived and returns it. The
                // envelope lines are part of it, so a RCPT TO line can be matched.
                string message = Assert.Single(sink.Messages);
                Assert.Contains("RCPT TO:<owner@restaurant.test>", message);
                Assert.Contains("Threshold is too low: 100.00", message);
            }
        }

        [Fact]
        public void ThresholdWindowShowsTheThresholdAndTheCoins()
        {
            TestSupport.ResetFolder(123.45m);
            TestSupport.WriteConfig();
            string shown = null;
            // The callback reads the label and each coin row, symbol then address. It then closes
            // the window so the click that opened it can return.
            TestSupport.WithFormStart(form => TestSupport.AnswerDialogs(() => TestSupport.Click(form, "thresholdToolStripMenuItem_Click"), window =>
            {
                shown = TestSupport.Get<Label>(window, "lblThreshold").Text;
                foreach (ListViewItem item in TestSupport.Get<ListView>(window, "listViewCoins").Items)
                {
                    shown += "\n" + item.Text + " " + item.SubItems[1].Text;
                }
                window.Close();
            }));
            Assert.StartsWith("Current threshold: 123.45\n", shown);
            Assert.Contains("(LTC) ltc1q-calrovan-example-address", shown);
        }

        [Fact]
        public void AdjustThresholdCreditsARecordedPaymentOnce()
        {
            // Starting at zero makes the credited 250.00 the whole new threshold.
            TestSupport.ResetFolder(0);
            using (PaymentServiceStandIn service = new PaymentServiceStandIn("http://127.0.0.1:8722/"))
            using (FormAdjustThreshold form = new FormAdjustThreshold())
            {
                TestSupport.Call(form, "FormAdjustThreshold_Load", form, EventArgs.Empty);
                TestSupport.Get<ComboBox>(form, "cBoxCoin").SelectedIndex = 0;
                TextBox transaction = TestSupport.Get<TextBox>(form, "txtTransaction");
                // Each press of Check must show exactly one dialog, whose text is returned.
                Func<string> check = () => Assert.Single(TestSupport.AnswerDialogs(() => TestSupport.Click(form, "btnCheck_Click")));

                // An empty id, and then an id the service has no record of, both leave the
                // threshold unchanged.
                Assert.Equal("Enter transaction id.", check());
                transaction.Text = "unknown-tx";
                Assert.Equal("Transaction is not paid. Threshold is not changed.", check());
                Assert.Equal(0m, ClassUtil.GetCurrentThreshold());

                service.RecordPayment("LTC", "tx-1", "ltc1q-calrovan-example-address", 250m);
                transaction.Text = "tx-1";
                Assert.Equal("Threshold is added by 250.00. New threshold is 250.00.", check());
                // Entering tx-1 again is refused, and the threshold stays at 250.
                transaction.Text = "tx-1";
                Assert.Equal("Transaction is already added. Threshold is not changed.", check());
                Assert.Equal(250m, ClassUtil.GetCurrentThreshold());
            }
        }
    }
}

/*
 * Writes order log lines for two companies and checks the two forms that read them: FormReport's
 * chart totals and FormDoNotConfirm's block list. WriteLogs resets the program folder and appends
 * four orders into per-company daily log files: three dated today and one dated yesterday. Both
 * tests call it first, so they read the same data. The block test follows one customer through
 * block, repeated block and unblock. It then blocks a second customer from one order and fails to
 * unblock them from another.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace Print_Delivery_Order.Tests
{
    [Collection("Program folder")]
    public class ReportTests
    {
        /// <summary>
        /// The file name is the company, a space, the date as yyyyMMdd, then .log. Each line is the
        /// time in the G format, then " @ " customer " @ " order ":" total. AppendAllText creates
        /// the file on the first write.
        /// </summary>
        private static void WriteLog(string company, DateTime time, string customer, string order, string total)
        {
            File.AppendAllText(Program.logDir + company + " " + time.ToString("yyyyMMdd") + ".log", time.ToString("G") + " @ " + customer + " @ " + order + ":" + total + Environment.NewLine);
        }

        private static void WriteLogs()
        {
            TestSupport.ResetFolder(1000);
            DateTime today = DateTime.Now.Date.AddHours(12);
            WriteLog("DoorDash", today, "JOHN D.", "A1", "$30.00");
            // the layout the log readers document: "time @ name @ orderNumber : $amount"
            WriteLog("DoorDash", today, "AMY K.", "A2 ", " $12.50");
            WriteLog("DoorDash", today.AddDays(-1), "JOHN D.", "A3", "$20.00");
            WriteLog("Grubhub", today, "JANE SMITH", "G1", "$40.00");
        }

        [Fact]
        public void ReportShowsLoggedTotals()
        {
            WriteLogs();
            using (FormReport form = new FormReport())
            {
                TestSupport.Call(form, "FormReport_Load", form, EventArgs.Empty);
                Chart chart = TestSupport.Get<Chart>(form, "chart1");
                Series doorDash = chart.Series.Single(s => s.Name == "DoorDash");
                Assert.Equal(SeriesChartType.StackedColumn, doorDash.ChartType);
                // Index 6 holds today and index 5 yesterday. Today's DoorDash total is 30.00 +
                // 12.50 = 42.5, so the padded A2 line must be parsed as well.
                Assert.Equal(7, doorDash.Points.Count);
                Assert.Equal(42.5, doorDash.Points[6].YValue);
                Assert.Equal(20.0, doorDash.Points[5].YValue);
                Assert.Equal(40.0, chart.Series.Single(s => s.Name == "Grubhub").Points[6].YValue);

                // Checked is set before the click handler runs. The pie then holds a single series
                // with one point per company: 42.5 + 20.0 = 62.5 over both days for DoorDash, and
                // 40.0 for Grubhub.
                TestSupport.Get<RadioButton>(form, "rbtnPie").Checked = true;
                TestSupport.Click(form, "rbtnPie_Click");
                Series pie = chart.Series.Single();
                Assert.Equal(new[] { 62.5, 40.0 }, pie.Points.Select(p => p.YValue).ToArray());
                Assert.Equal(new[] { "DoorDash", "Grubhub" }, pie.Points.Select(p => p.LegendText).ToArray());
            }
        }

        [Fact]
        public void BlockThenUnblockCustomer()
        {
            WriteLogs();
            using (FormDoNotConfirm form = new FormDoNotConfirm())
            {
                form.Show();
                ListView list = TestSupport.Get<ListView>(form, "listViewOrders");
                // There is one row per logged order, including yesterday's.
                Assert.Equal(4, list.Items.Count);
                // SubItems[2] is the customer column and SubItems[4] is the order number.
                ListViewItem amy = list.Items.Cast<ListViewItem>().Single(i => i.SubItems[2].Text == "AMY K.");
                amy.Selected = true;

                // The first block shows two dialogs. The lookup below is case-insensitive: the row
                // holds AMY K., yet "amy k." is found.
                Assert.Equal(2, TestSupport.AnswerDialogs(() => TestSupport.Click(form, "btnBlock_Click")).Count);
                Assert.True(ClassUtil.IsBlockedCustomer("amy k."));
                Assert.False(ClassUtil.IsBlockedCustomer("JOHN D."));
                // Blocking the same customer again shows only the already-found message.
                Assert.Equal(new[] { "AMY K. is already found in blocked list." }, TestSupport.AnswerDialogs(() => TestSupport.Click(form, "btnBlock_Click")));

                TestSupport.Click(form, "btnShowBlocked_Click");
                Assert.Single(list.Items);
                list.Items[0].Selected = true;
                Assert.Equal(new[] { "Unblock AMY K.?" + Environment.NewLine + "Click OK to unblock this customer.", "AMY K. is unblocked." },
                    TestSupport.AnswerDialogs(() => TestSupport.Click(form, "btnUnblock_Click")));
                Assert.False(ClassUtil.IsBlockedCustomer("AMY K."));
                // After the only entry is removed, BlockedList.dat remains as an empty file.
                Assert.Equal("", File.ReadAllText(Program.logDir + "BlockedList.dat"));

                // blocked by one order, not found by another
                TestSupport.Click(form, "btnShowAll_Click");
                // First is used here because JOHN D. has two orders, A1 and A3.
                list.Items.Cast<ListViewItem>().First(i => i.SubItems[4].Text == "A1").Selected = true;
                TestSupport.AnswerDialogs(() => TestSupport.Click(form, "btnBlock_Click"));
                list.Items.Cast<ListViewItem>().First(i => i.SubItems[4].Text == "A3").Selected = true;
                // Unblocking through order A3 fails and JOHN D. stays blocked, so entries are
                // matched by more than the customer name.
                Assert.Equal("Could not find JOHN D. in blocked list.", TestSupport.AnswerDialogs(() => TestSupport.Click(form, "btnUnblock_Click")).Last());
                Assert.True(ClassUtil.IsBlockedCustomer("JOHN D."));
            }
        }
    }
}

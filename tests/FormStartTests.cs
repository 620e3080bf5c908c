/*
 * Runs the main form through TestSupport.WithFormStart with a complete config and checks what its
 * button, menu items, links and tray icon do. After UseStandIns, programs and browsers the forms
 * launch are checked through TestSupport.StandInLog, whose entries name the program that ran and,
 * for browsers, the address given.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace Print_Delivery_Order.Tests
{
    [Collection("Program folder")]
    public class FormStartTests
    {
        [Fact]
        public void StartsListeningWithCompleteConfiguration()
        {
            TestSupport.ResetFolder(1000);
            TestSupport.WriteConfig();
            TestSupport.WithFormStart(form =>
            {
                Assert.Equal("Stop Printing", TestSupport.Get<Button>(form, "btnStopPrinting").Text);
                Assert.True(TestSupport.Get<Timer>(form, "timer").Enabled);
                // The threshold label shows the reset value of 1000 with two decimals.
                Assert.Equal("Threshold 1000.00", TestSupport.Get<ToolStripStatusLabel>(form, "thresholdLabel").Text);
                // The same button stops listening and flips its text back.
                TestSupport.Click(form, "btnStopPrinting_Click");
                Assert.Equal("Start Printing", TestSupport.Get<Button>(form, "btnStopPrinting").Text);
            });
        }

        [Fact]
        public void DeviceListUpdatesAndCloseStartTheVendorsPrograms()
        {
            TestSupport.ResetFolder(1000);
            TestSupport.WriteConfig();
            TestSupport.UseStandIns();
            TestSupport.WithFormStart(form =>
            {
                // The argument to StandInLog rises by one with each expected launch: device list,
                // then updates, then Close.
                TestSupport.Click(form, "deviceToolStripMenuItem_Click");
                Assert.Contains("DeviceList.exe ran", TestSupport.StandInLog(1));
                TestSupport.Click(form, "checkForUpdatesToolStripMenuItem_Click");
                Assert.Contains("Updater.exe ran", TestSupport.StandInLog(2));
                TestSupport.Click(form, "btnClose_Click");
                // Closing the form launches the updater again: the third entry is a second
                // Updater.exe run, and the form ends up disposed.
                Assert.EndsWith("Updater.exe ran", TestSupport.StandInLog(3).Trim().Split('\n')[2].Trim());
                Assert.True(form.IsDisposed);
            });
        }

        [Fact]
        public void WebLinksOpenTheBrowserWithTheirAddress()
        {
            TestSupport.ResetFolder(1000);
            TestSupport.WriteConfig();
            TestSupport.UseStandIns();
            // The link handlers are called with null sender and event args, which they must not
            // need.
            TestSupport.WithFormStart(form => TestSupport.Call(form, "linkLabelWebsite_LinkClicked", null, null));
            Assert.Contains("msedge.exe calrovan.example", TestSupport.StandInLog(1));
            // The config form's Help and the OPOS form's link are checked in the same log, as
            // entries 2 and 3, without FormStart running.
            using (FormConfig config = new FormConfig())
            {
                TestSupport.Click(config, "btnHelp_Click");
            }
            Assert.Contains("IExplore.exe www.pos-vendor.example/PrintDelivery", TestSupport.StandInLog(2));
            using (FormOpos opos = new FormOpos())
            {
                TestSupport.Call(opos, "linkLblStar_LinkClicked", null, null);
            }
            Assert.Contains("msedge.exe https://www.starmicronics.com/support/default.aspx", TestSupport.StandInLog(3));
        }

        [Fact]
        public void MinimisedWindowHidesInTheTrayAndTheIconShowsItAgain()
        {
            TestSupport.ResetFolder(1000);
            TestSupport.WriteConfig();
            TestSupport.WithFormStart(form =>
            {
                NotifyIcon icon = TestSupport.Get<NotifyIcon>(form, "notifyIcon1");
                // The icon is hidden first, so its being visible afterwards can only come from the
                // minimise handling. DoEvents lets the resize and visibility messages run before
                // the asserts.
                icon.Visible = false;
                form.WindowState = FormWindowState.Minimized;
                form.Show();
                Application.DoEvents();
                Assert.True(icon.Visible);
                Assert.False(form.Visible);
                // A left click on the tray icon brings the window back.
                TestSupport.Call(form, "notifyIcon1_MouseClick", icon, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Application.DoEvents();
                Assert.True(form.Visible);
            });
        }

        [Fact]
        public void AboutShowsTheProductAndVersion()
        {
            TestSupport.ResetFolder(1000);
            TestSupport.WriteConfig();
            string shown = null;
            // Here AnswerDialogs gets a handler for the About box; it reads the two labels and
            // closes the box so the menu click can return.
            TestSupport.WithFormStart(form => TestSupport.AnswerDialogs(() => TestSupport.Click(form, "aboutPrintDeliveryOrderToolStripMenuItem_Click"), about =>
            {
                shown = TestSupport.Get<Label>(about, "labelProductName").Text + " " + TestSupport.Get<Label>(about, "labelVersion").Text;
                about.Close();
            }));
            // The version label carries its own "Version" prefix; the test adds only the space
            // between the two labels.
            Assert.Equal("Print Delivery Order Version 1.0.0.0", shown);
        }
    }
}

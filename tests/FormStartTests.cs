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
                Assert.Equal("Threshold 1000.00", TestSupport.Get<ToolStripStatusLabel>(form, "thresholdLabel").Text);
                TestSupport.Click(form, "btnStopPrinting_Click");
                Assert.Equal("Start Printing", TestSupport.Get<Button>(form, "btnStopPrinting").Text);
            });
        }
    }
}

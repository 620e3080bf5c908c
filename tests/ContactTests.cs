/*
 * Checks the contact form against a local SMTP sink. Loading fills in the owner's email. Sending
 * an empty message only raises a prompt and sends nothing, while a filled-in message is sent once
 * to the support address with its text in the mail.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace Print_Delivery_Order.Tests
{
    [Collection("Program folder")]
    public class ContactTests
    {
        [Fact]
        public void ContactUsSendsTheMessageAndRefusesAnEmptyOne()
        {
            TestSupport.ResetFolder(1000);
            using (SmtpSink sink = new SmtpSink())
            using (FormContact form = new FormContact())
            {
                TestSupport.Call(form, "FormContact_Load", form, EventArgs.Empty);
                Assert.Equal("owner@restaurant.test", TestSupport.Get<TextBox>(form, "txtEmail").Text);

                Assert.Equal(new[] { "Enter message." }, TestSupport.AnswerDialogs(() => TestSupport.Click(form, "btnSend_Click")));
                Assert.Empty(sink.Messages);

                TestSupport.Get<TextBox>(form, "txtMessage").Text = "The printer is out of paper.";
                Assert.Equal(new[] { "Message was sent." }, TestSupport.AnswerDialogs(() => TestSupport.Click(form, "btnSend_Click")));
                // Each captured entry holds the SMTP exchange, so the recipient is checked in its
                // RCPT TO command and the text in the body.
                string message = Assert.Single(sink.Messages);
                Assert.Contains("RCPT TO:<support@calrovan.example>", message);
                Assert.Contains("The printer is out of paper.", message);
            }
        }
    }
}

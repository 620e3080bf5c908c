/*
 * Builds order e-mails in two layouts and saves them as files in a Maildir folder, where the mail
 * server reading that folder lists them as new mail. Clear empties the new and cur subfolders so a
 * test starts with no mail, and Put writes one message into new. DoorDash sends its order as a PDF
 * attachment, made by OrderPdf unless bytes are passed in. Grubhub puts the whole order in HTML
 * divs tagged by class name. Tests call Clear, then Put with one of the builders, before running
 * the code that reads the mailbox.
 */
using System;
using System.IO;
using MimeKit;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;

namespace Print_Delivery_Order.Tests
{
    /// <summary>
    /// Order e-mails put straight into the Dovecot mailbox that stubs/mail/start.sh serves.
    /// </summary>
    public static class Mailbox
    {
        /// <summary>
        /// This is built from TestSupport.MailUser at compile time, and the trailing slash lets
        /// subfolder names be appended directly. The folder must already exist, because neither
        /// Clear nor Put creates it.
        /// </summary>
        private const string Maildir = "/tmp/pdo-mail/users/" + TestSupport.MailUser + "/";

        public static void Clear()
        {
            // Only new and cur are emptied. Directory.GetFiles throws if either subfolder is
            // missing.
            foreach (string sub in new[] { "new", "cur" })
            {
                foreach (string file in Directory.GetFiles(Maildir + sub)) File.Delete(file);
            }
        }

        public static void Put(MimeMessage message)
        {
            // A random GUID in N format (32 hex digits, no dashes) gives each message its own file
            // name in new, so repeated Puts never overwrite each other. WriteTo creates the file.
            message.WriteTo(Maildir + "new/" + Guid.NewGuid().ToString("N") + ".localhost");
        }

        /// <summary>
        /// When numberLine is given it replaces the second line. When it is null, the line stays
        /// "Order Number: " plus orderNumber, matching the header line above it.
        /// </summary>
        public static byte[] OrderPdf(string orderNumber, string customer, string total, string numberLine = null)
        {
            string[] lines =
            {
                "Golden Wok - Order #" + orderNumber,
                numberLine ?? "Order Number: " + orderNumber,
                customer + " - 3 items for delivery",
                "Delivery at 12:30 PM",
                "Golden Wok",
                "5 Oak Ave",
                "1x Kung Pao Chicken (in Entrees)",
                "- Extra spicy",
                "2x Spring Roll",
                "Please label: " + customer + " (Bag 1)",
                "Subtotal: $30.00",
                "Total: " + total,
                "End of order"
            };
            PdfDocumentBuilder builder = new PdfDocumentBuilder();
            PdfPageBuilder page = builder.AddPage(PageSize.Letter);
            PdfDocumentBuilder.AddedFont font = builder.AddStandard14Font(Standard14Font.Helvetica);
            for (int i = 0; i < lines.Length; i++)
            {
                page.AddText(lines[i], 11, new UglyToad.PdfPig.Core.PdfPoint(40, 740 - i * 20), font);
            }
            return builder.Build();
        }

        /// <summary>
        /// A non-null pdf is attached as given. With null, the attachment is OrderPdf(orderNumber,
        /// customer, total) with the default number line.
        /// </summary>
        public static MimeMessage DoorDash(string orderNumber, string customer, string total, DateTimeOffset date, byte[] pdf = null)
        {
            MimeMessage message = new MimeMessage();
            message.From.Add(new MailboxAddress("DoorDash", "orders@doordash.com"));
            message.To.Add(new MailboxAddress("", TestSupport.MailUser));
            message.Subject = "New order from " + customer + " for Golden Wok - Order #" + orderNumber;
            message.Date = date;
            BodyBuilder body = new BodyBuilder();
            // The & in the link's query is written as &amp;, as HTML requires inside an attribute
            // value. The order number is concatenated without escaping.
            body.HtmlBody = "<html><body><p>New order.</p><a href=\"https://store-webhook.invalid/confirm?order=" + orderNumber + "&amp;key=1\">Confirm</a></body></html>";
            body.Attachments.Add("order.pdf", pdf ?? OrderPdf(orderNumber, customer, total), new ContentType("application", "pdf"));
            message.Body = body.ToMessageBody();
            return message;
        }

        /// <summary>
        /// No attachment is added here. Only orderNumber, customer and total vary; the confirmation
        /// code, items, options, instructions and napkin line are fixed text.
        /// </summary>
        public static MimeMessage Grubhub(string orderNumber, string customer, string total, DateTimeOffset date)
        {
            MimeMessage message = new MimeMessage();
            message.From.Add(new MailboxAddress("Grubhub", "orders@eat.grubhub.com"));
            message.To.Add(new MailboxAddress("", TestSupport.MailUser));
            message.Subject = "Order " + orderNumber + " from " + customer;
            message.Date = date;
            BodyBuilder body = new BodyBuilder();
            body.HtmlBody = "<html><body>" +
                "<div class=\"deliver\">Deliver to: <br/>" + customer + "</div>\n" +
                "<div>Confirmation code: <strong>GH-77</strong></div>\n" +
                "<div>This order is PREPAID.</div>\n" +
                "<div class=\"menu-item\"><div class=\"quantity\">2</div><div class=\"item-name\">Pad Thai</div>" +
                "<div class=\"item-option\">Chicken</div><div class=\"item-instructions\">No peanuts</div></div>\n" +
                "<div class=\"menu-item\"><div class=\"quantity\">1</div><div class=\"item-name\">Thai Iced Tea</div></div>\n" +
                "<div>Include napkins and utensils</div>\n" +
                "<div class=\"total\">" + total + "</div>\n" +
                "<a href=\"https://orderemails.grubhub.com/confirm?o=" + orderNumber + "\">Confirm</a>" +
                "</body></html>";
            message.Body = body.ToMessageBody();
            return message;
        }
    }
}

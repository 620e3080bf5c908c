// Stand-in for the OpenPop.NET POP3 client and MIME message (not served on NuGet): only the members
// Print Delivery Order calls, handing the work on to MailKit and MimeKit.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MailKit.Security;
using MimeKit;

namespace OpenPop.Pop3
{
    public class Pop3Client : IDisposable
    {
        private readonly MailKit.Net.Pop3.Pop3Client client = new MailKit.Net.Pop3.Pop3Client();

        public void Connect(string hostname, int port, bool useSsl)
        {
            client.Connect(hostname, port, useSsl ? SecureSocketOptions.SslOnConnect : SecureSocketOptions.None);
        }

        public void Authenticate(string username, string password)
        {
            client.Authenticate(username, password);
        }

        public int GetMessageCount()
        {
            return client.Count;
        }

        /// <summary>
        /// Message numbers start at 1, as in POP3 itself.
        /// </summary>
        public OpenPop.Mime.Message GetMessage(int messageNumber)
        {
            return new OpenPop.Mime.Message(client.GetMessage(messageNumber - 1));
        }

        public void Disconnect()
        {
            if (client.IsConnected)
            {
                client.Disconnect(true);
            }
        }

        public void Dispose()
        {
            client.Dispose();
        }
    }
}

namespace OpenPop.Mime
{
    public class Message
    {
        private readonly MimeMessage message;

        public Message(MimeMessage message)
        {
            this.message = message;
            Headers = new OpenPop.Mime.Header.MessageHeader(message);
        }

        public OpenPop.Mime.Header.MessageHeader Headers { get; private set; }

        public MessagePart FindFirstHtmlVersion()
        {
            TextPart part = message.BodyParts.OfType<TextPart>().FirstOrDefault(p => p.IsHtml && !p.IsAttachment);
            return part == null ? null : new MessagePart(part);
        }

        public List<MessagePart> FindAllAttachments()
        {
            return message.Attachments.OfType<MimePart>().Select(p => new MessagePart(p)).ToList();
        }
    }

    public class MessagePart
    {
        public MessagePart(MimePart part)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                part.Content.DecodeTo(stream);
                Body = stream.ToArray();
            }
        }

        /// <summary>
        /// The part's content with its transfer encoding undone.
        /// </summary>
        public byte[] Body { get; private set; }
    }
}

namespace OpenPop.Mime.Header
{
    public class MessageHeader
    {
        public MessageHeader(MimeMessage message)
        {
            MailboxAddress from = message.From.Mailboxes.FirstOrDefault();
            From = new RfcMailAddress(from == null ? "" : from.Address);
            Subject = message.Subject;
            DateSent = message.Date.UtcDateTime;
        }

        public RfcMailAddress From { get; private set; }
        public string Subject { get; private set; }
        /// <summary>
        /// The Date header in UTC, not converted to this machine's time zone.
        /// </summary>
        public DateTime DateSent { get; private set; }
    }

    public class RfcMailAddress
    {
        public RfcMailAddress(string address)
        {
            Address = address;
        }

        public string Address { get; private set; }
    }
}

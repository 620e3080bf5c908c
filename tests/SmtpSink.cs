/*
 * Listens on loopback port 2526 and keeps each SMTP DATA body, together with the command lines
 * sent before it, as one string in Messages. The constructor starts listening and starts a
 * background thread that serves one connection at a time. Dispose stops the listener, which ends
 * the thread. Tests read Messages after the code under test has sent its mail.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Print_Delivery_Order.Tests
{
    /// <summary>
    /// A small SMTP server on the tests' SMTP port that keeps each message it is sent.
    /// </summary>
    public class SmtpSink : IDisposable
    {
        /// <summary>
        /// The port is bound when the sink is built, so creating a second sink while the first is
        /// still listening throws a SocketException.
        /// </summary>
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 2526);
        /// <summary>
        /// The serving thread adds entries under lock (Messages).
        /// </summary>
        public readonly List<string> Messages = new List<string>();

        public SmtpSink()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            // The try wraps the whole accept loop. Once Dispose stops the listener,
            // AcceptTcpClient throws, and the empty catch ends the thread quietly.
            try
            {
                while (true)
                {
                    using (TcpClient client = listener.AcceptTcpClient())
                    using (StreamReader reader = new StreamReader(client.GetStream(), Encoding.ASCII))
                    using (StreamWriter writer = new StreamWriter(client.GetStream(), Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" })
                    {
                        // The greeting goes first, because the client waits for the 220 before it
                        // sends commands.
                        writer.WriteLine("220 sink");
                        StringBuilder message = new StringBuilder();
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            if (line.StartsWith("DATA"))
                            {
                                writer.WriteLine("354 go on");
                                while ((line = reader.ReadLine()) != null && line != ".") message.AppendLine(line);
                                lock (Messages) Messages.Add(message.ToString());
                                writer.WriteLine("250 kept");
                            }
                            else if (line.StartsWith("QUIT"))
                            {
                                writer.WriteLine("221 bye");
                                break;
                            }
                            else
                            {
                                // EHLO, MAIL FROM, RCPT TO and any other command go into the same
                                // builder and get a 250 reply, so the stored string includes the
                                // envelope.
                                message.AppendLine(line);
                                writer.WriteLine("250 ok");
                            }
                        }
                    }
                }
            }
            catch (Exception) { }
        }

        public void Dispose()
        {
            listener.Stop();
        }
    }
}

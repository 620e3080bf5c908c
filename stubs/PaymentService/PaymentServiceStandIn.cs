// Billing stand-in for the payment service that Adjust Threshold asks about a transaction. It
// answers every question with no payment (an empty list). Only a caller in the same process, a
// test, can record a payment with RecordPayment; it is then reported as paid, in the shape of
// SearchResultETH, on every question, as the service would. Run as a program it only ever answers
// unpaid.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;

namespace PaymentService
{
    public class PaymentServiceStandIn : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, object> payments = new Dictionary<string, object>();

        /// <param name="prefix">For example "http://127.0.0.1:8712/".</param>
        public PaymentServiceStandIn(string prefix)
        {
            listener.Prefixes.Add(prefix);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void RecordPayment(string coin, string transaction, string recipient, decimal amountUsd)
        {
            lock (payments)
            {
                payments[coin + "/" + transaction] = new { transaction_hash = transaction, recipient = recipient, value_usd = amountUsd, transferred = true, time = DateTime.Now.ToString("s") };
            }
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    break;
                }

                List<object> results = new List<object>();
                string key = context.Request.QueryString["coin"] + "/" + context.Request.QueryString["tx"];
                lock (payments)
                {
                    if (payments.ContainsKey(key))
                    {
                        results.Add(payments[key]);
                    }
                }

                byte[] body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(results));
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }

        static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:8712/";
            new PaymentServiceStandIn(prefix);
            Console.WriteLine("Payment service stand-in on " + prefix + ": every transaction is unpaid.");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}

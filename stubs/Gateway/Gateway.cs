// Stand-in for the SMS gateway (Clickatell HTTP API), the payment gateway (Authorize.Net customer profiles, JSON)
// and the mail server (SMTP), written from this service's calls; not the real servers.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web.Script.Serialization;

namespace Mow.Stubs
{
    public static class Gateway
    {
        public static readonly List<string> Sms = new List<string>();
        public static readonly List<string> Mails = new List<string>();
        private static readonly HashSet<string> Profiles = new HashSet<string>();
        private static readonly JavaScriptSerializer Serializer = new JavaScriptSerializer();
        private static int lastID = 1000;

        public static void Start()
        {
            var http = new HttpListener();
            http.Prefixes.Add("http://127.0.0.1:8081/");
            http.Start();
            var smtp = new TcpListener(IPAddress.Loopback, 2525);
            smtp.Start();
            new Thread(() => { while (true) Answer(http.GetContext()); }) { IsBackground = true }.Start();
            new Thread(() => { while (true) Mail(smtp.AcceptTcpClient()); }) { IsBackground = true }.Start();
        }

        public static void Main()
        {
            Start();
            Thread.Sleep(Timeout.Infinite);
        }

        private static void Record(List<string> list, string text)
        {
            list.Add(text);
            Console.WriteLine(text.Replace("\r\n", " | "));
        }

        private static void Answer(HttpListenerContext context)
        {
            var to = context.Request.QueryString["to"];
            context.Response.StatusCode = context.Request.Url.AbsolutePath != "/messages/http/send" ? 200 : context.Request.QueryString["apiKey"] == null ? 401 : Regex.IsMatch(to ?? "", @"^\+?\d+$") ? 200 : 400;
            using (var writer = new StreamWriter(context.Response.OutputStream))
            {
                if (context.Request.Url.AbsolutePath != "/messages/http/send")
                {
                    writer.Write(Payment(new StreamReader(context.Request.InputStream).ReadToEnd()));
                }
                else if (context.Response.StatusCode == 200)
                {
                    Record(Sms, "SMS to " + to + ": " + context.Request.QueryString["content"]);
                    writer.Write(Serializer.Serialize(new { messages = new[] { new { apiMessageId = Guid.NewGuid().ToString("N"), accepted = true, to } } }));
                }
                else
                {
                    writer.Write("{\"error\":\"" + context.Response.StatusCode + "\"}");
                }
            }
        }

        private static string Payment(string json)
        {
            var request = (Dictionary<string, object>)Serializer.DeserializeObject(json);
            var name = request.Keys.First();
            dynamic body = request[name];
            // Any non-empty name and transactionKey pass in this stub, whereas Authorize.Net
            // rejects credentials it does not recognise.
            if (string.IsNullOrEmpty(body["merchantAuthentication"]["name"]) || string.IsNullOrEmpty(body["merchantAuthentication"]["transactionKey"]))
            {
                return Reply("E00007", "User authentication failed due to invalid authentication values.");
            }
            if (name == "deleteCustomerPaymentProfileRequest")
            {
                return Profiles.Remove(body["customerProfileId"] + "/" + body["customerPaymentProfileId"]) ? Reply("I00001", "Successful.") : Reply("E00040", "The record cannot be found.");
            }
            var isNew = name == "createCustomerProfileRequest";
            var card = isNew ? body["profile"]["paymentProfiles"]["payment"]["creditCard"] : body["paymentProfile"]["payment"]["creditCard"];
            DateTime month;
            if (!IsLuhnValid(card["cardNumber"]))
            {
                return Reply("E00027", "The credit card number is invalid.");
            }
            if (!DateTime.TryParseExact(card["expirationDate"], "yyyy-MM", CultureInfo.InvariantCulture, DateTimeStyles.None, out month) || month.AddMonths(1) <= DateTime.Today)
            {
                return Reply("E00027", "The credit card has expired.");
            }
            string customerProfileID = isNew ? (++lastID).ToString() : body["customerProfileId"];
            var paymentProfileID = (++lastID).ToString();
            // Profiles live only in this process's memory and are lost on restart, unlike
            // Authorize.Net, which keeps them on the server.
            Profiles.Add(customerProfileID + "/" + paymentProfileID);
            return isNew ? Reply("I00001", "Successful.", "customerProfileId", customerProfileID, "customerPaymentProfileIdList", new[] { paymentProfileID })
                : Reply("I00001", "Successful.", "customerPaymentProfileId", paymentProfileID);
        }

        private static string Reply(string code, string text, params object[] fields)
        {
            var answer = new Dictionary<string, object>();
            for (int i = 0; i < fields.Length; i += 2)
            {
                answer[(string)fields[i]] = fields[i + 1];
            }
            answer["messages"] = new { resultCode = code.StartsWith("I") ? "Ok" : "Error", message = new[] { new { code, text } } };
            return Serializer.Serialize(answer);
        }

        private static bool IsLuhnValid(string number)
        {
            var sum = number.Reverse().Select((c, i) => (c - '0') * (i % 2 == 1 ? 2 : 1)).Sum(d => d > 9 ? d - 9 : d);
            return Regex.IsMatch(number, @"^\d{12,19}$") && sum % 10 == 0;
        }

        private static void Mail(TcpClient client)
        {
            using (client)
            using (var reader = new StreamReader(client.GetStream()))
            using (var writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\r\n" })
            {
                var message = new StringBuilder();
                writer.WriteLine("220 localhost");
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    var command = line.ToUpperInvariant();
                    if (command.StartsWith("DATA"))
                    {
                        writer.WriteLine("354 Go on");
                        while ((line = reader.ReadLine()) != null && line != ".")
                        {
                            message.AppendLine(line);
                        }
                        Record(Mails, message.ToString());
                        message.Clear();
                    }
                    else if (command.StartsWith("QUIT"))
                    {
                        writer.WriteLine("221 Bye");
                        return;
                    }
                    else
                    {
                        message.AppendLine(line);
                    }
                    // Every command other than DATA and QUIT, including HELO and EHLO, gets a
                    // plain 250 OK with no checks. A real SMTP server validates commands, and on
                    // EHLO it lists its extensions.
                    writer.WriteLine("250 OK");
                }
            }
        }
    }
}

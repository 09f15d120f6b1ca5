/*
 * Shared helpers for the mapper's operations: password hashing, request headers, resolving the
 * calling customer from a token, response building, generic row load and save, password change and
 * reset, and mail. ByID, Save and ChangePassword build SQL from a table name whose key column must
 * be that name plus ID. Passwords are written and compared only as Hash output, so every path that
 * sets or checks a password must go through Hash.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Net.Configuration;
using System.Net.Mail;
using System.Security.Cryptography;
using System.ServiceModel.Web;
using System.Text;
using MOW.BAL.ServiceClass;
using static MOW.BAL.DataAccess;

namespace MOW.BAL
{
    public partial class ServicesMapper
    {
        private static string Hash(string text)
        {
            using (var sha = SHA256.Create())
            {
                // Hashes the UTF-8 bytes with SHA-256 into 64 lowercase hex characters. A null
                // input is hashed as an empty string, so it does not throw.
                return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(text ?? ""))).Replace("-", "").ToLowerInvariant();
            }
        }

        /// <summary>
        /// WebOperationContext.Current is null outside a WCF request, so this helper works only
        /// while a service operation is running.
        /// </summary>
        private static string Header(string name) => WebOperationContext.Current.IncomingRequest.Headers[name];

        /// <summary>
        /// The token comes from the Token header and counts only for a Customer row whose
        /// ExpiryDate is still ahead of the current time.
        /// </summary>
        private static long CallerCustomerID() => Scalar<long>("SELECT UserID FROM AuthToken WHERE Token = @p0 AND UserType = 'Customer' AND ExpiryDate > @p1", Header("Token"), DateTime.Now);

        private static T Result<T>(bool isSuccess, string message, string failure) where T : Response, new() => new T { IsSuccess = isSuccess, Message = isSuccess ? message : failure };

        private static T ByID<T>(string table, long id) where T : new() => Query<T>("SELECT * FROM " + table + " WHERE " + table + "ID = @p0", id).FirstOrDefault();

        private static long Save(string table, long id, object item, string columns, string insertColumns = null, params object[] insertValues)
        {
            var names = columns.Split(',').ToList();
            // Each name in columns must match a public property of item exactly, or GetProperty
            // returns null and GetValue throws.
            var values = names.Select(name => item.GetType().GetProperty(name).GetValue(item)).ToList();
            if (id != 0)
            {
                values.Add(id);
                // Example: table Customer, columns "Name,City" and id 5 give UPDATE Customer SET
                // Name = @p0, City = @p1 WHERE CustomerID = @p2, with the id as the last value.
                Execute("UPDATE " + table + " SET " + string.Join(", ", names.Select((name, i) => name + " = @p" + i)) + " WHERE " + table + "ID = @p" + names.Count, values.ToArray());
                return id;
            }
            // The extra insert columns and values apply only when a new row is created, and they
            // are appended after the reflected ones.
            if (insertColumns != null)
            {
                names.AddRange(insertColumns.Split(','));
                values.AddRange(insertValues);
            }
            return Insert("INSERT INTO " + table + " (" + string.Join(", ", names) + ") VALUES (" + string.Join(", ", names.Select((name, i) => "@p" + i)) + ")", values.ToArray());
        }

        /// <summary>
        /// Succeeds only when a row with that ID still holds the hash of the old password.
        /// </summary>
        private static bool ChangePassword(string table, long id, string oldPassword, string newPassword) => Execute("UPDATE " + table + " SET Password = @p0 WHERE " + table + "ID = @p1 AND Password = @p2", Hash(newPassword), id, Hash(oldPassword)) > 0;

        private static bool ResetPassword(string table, string email)
        {
            // The new password is the first 8 hex characters of a fresh GUID.
            var password = Guid.NewGuid().ToString("N").Substring(0, 8);
            // Email is compared case-insensitively. When no row matches, no mail is sent.
            if (Execute("UPDATE " + table + " SET Password = @p0 WHERE lower(Email) = lower(@p1)", Hash(password), email) == 0)
            {
                return false;
            }
            SendMail(email, "Your new password", "Your new password is " + password);
            return true;
        }

        private static void SendMail(string to, string subject, string body)
        {
            using (var client = new SmtpClient())
            {
                // The sender is the From address of the smtp mail settings in the configuration,
                // which the parameterless SmtpClient also reads for its host.
                client.Send(new MailMessage(((SmtpSection)ConfigurationManager.GetSection("system.net/mailSettings/smtp")).From, to, subject, body));
            }
        }
    }
}

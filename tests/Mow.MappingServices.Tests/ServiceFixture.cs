/*
 * Builds one shared test environment. It deletes any old database file, starts the service host
 * (which creates the schema), starts the Gateway stub listeners, and then seeds the reference rows
 * the tests expect. Call posts a JSON body to the host and turns the reply into dynamic
 * dictionaries. Register and Order wrap the two calls most tests need.
 */
using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using Mow.MappingServices;
using Mow.Stubs;
using MOW.BAL;
using Xunit;

namespace Mow.MappingServices.Tests
{
    public class ServiceFixture
    {
        public ServiceFixture()
        {
            // File.Delete does not throw when the file is absent. Deleting before Program.Start
            // lets EnsureSchema begin from an empty file.
            File.Delete("mow.db");
            Program.Start();
            Gateway.Start();
            // This must run after Program.Start, because the tables exist only once EnsureSchema
            // has run. The values here are the ones the tests assert against, such as Beach
            // opening 06:00 to 22:00.
            DataAccess.Execute(@"INSERT INTO MOWSetting VALUES ('AndroidAppVersion', '2.0'), ('OccupantDefinition', 'Rides');
INSERT INTO AppConfiguration VALUES ('Phone', '555');
INSERT INTO Location (LocationID, Name, LocationType, DeliveryFee, OpenTime, CloseTime) VALUES (1, 'Beach', 'Destination', 10, '06:00', '22:00'), (2, 'Hotel', '', 0, NULL, NULL);
INSERT INTO PickupLocation VALUES (1, 1, 'North', '');
INSERT INTO DeviceType VALUES (1, 'Scooter', '', ''), (2, 'Chair', '', '');
INSERT INTO LocationDeviceType VALUES (1, 2, '', ''), (1, 1, '', '');
INSERT INTO Inventory VALUES (1, 1, 1, 'A', 'S1'), (2, 1, 1, 'A', 'S2'), (3, 2, 1, 'B', 'W1'), (4, 1, 2, 'A', 'H1');
INSERT INTO BillingProfile VALUES (1, 1, 1, 1, 50, 20, 0), (2, 1, 1, 7, 200, 25, 1), (3, 1, 2, 1, 30, 15, 0), (4, 2, 1, 1, 40, 10, 0);
INSERT INTO Promotion VALUES (1, NULL, 'SAVE10', 10, '2000-01-01', '2999-01-01'), (2, 1, 'OLD', 50, '2000-01-01', '2001-01-01'), (3, 2, 'HOTEL', 20, '2000-01-01', '2999-01-01');
INSERT INTO PickupInstruction VALUES (1, 1, 1, 'Kiosk');
INSERT INTO CardType VALUES (1, 'Visa');
INSERT INTO PaymentMethod VALUES (1, 'Card', 1, 1), (2, 'Invoice', 0, 1);
INSERT INTO TrainingVideo VALUES (1, 2, '', '');");
        }

        public static dynamic Call(string operation, object body = null, params string[] headers)
        {
            using (var client = new WebClient())
            {
                foreach (var header in headers)
                {
                    // Each header is passed as a "Name: value" string, which
                    // WebHeaderCollection.Add splits at the colon.
                    client.Headers.Add(header);
                }
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                // A null body is sent as {}. The address must match where Program.Start opened the
                // host.
                var answer = client.UploadString("http://127.0.0.1:8080/" + operation, new JavaScriptSerializer().Serialize(body ?? new { }));
                // An empty or "null" reply gives null. The regex drops the time-zone offset from
                // WCF JSON dates, so "\/Date(123+0200)\/" becomes "\/Date(123)\/", which
                // JavaScriptSerializer can parse.
                return answer == "" || answer == "null" ? null : new JavaScriptSerializer().DeserializeObject(Regex.Replace(answer, @"(\d)[+-]\d{4}\)", "$1)"));
            }
        }

        public static long Register(string name, string cellNumber = null)
        {
            return Call("Registration", new { FirstName = name, LastName = "Tester", Email = name + "@example.com", Password = "secret", CellNumber = cellNumber })["CustomerID"];
        }

        public static DateTime Day(int days, int hour = 10)
        {
            // Counts from midnight today, so Day(5, 23) is 23:00 five days ahead.
            return DateTime.Today.AddDays(days).AddHours(hour);
        }

        public static dynamic Order(long customerID, int days, long deviceTypeID = 1, long locationID = 1, string promoCode = null)
        {
            // The rental always runs from Day(days) to Day(days + 3) at 10:00, using pickup
            // location 1.
            return Call("SaveOrder", new { CustomerID = customerID, LocationID = locationID, DeviceTypeID = deviceTypeID, PickupLocationID = 1, StartDate = Day(days), EndDate = Day(days + 3), PromoCode = promoCode });
        }
    }

    /// <summary>
    /// xUnit creates a single ServiceFixture for all test classes in the Service collection and
    /// runs those tests one at a time.
    /// </summary>
    [CollectionDefinition("Service")]
    public class ServiceCollection : ICollectionFixture<ServiceFixture>
    {
    }
}

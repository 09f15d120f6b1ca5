/*
 * Drives the running service over HTTP through ServiceFixture.Call, against one seeded database
 * shared by all tests. Tests that need customers register their own under distinct names, so they
 * do not clash. Sent SMS and mail are read back from Gateway.Sms and Gateway.Mails, using Last()
 * or a count taken just before the action. Some steps edit rows through DataAccess to reach states
 * such as expiry, started orders or blacklisting.
 */
using System;
using System.Linq;
using Mow.Stubs;
using MOW.BAL;
using Xunit;
using static Mow.MappingServices.Tests.ServiceFixture;

namespace Mow.MappingServices.Tests
{
    [Collection("Service")]
    public class ServiceTests
    {
        /// <summary>
        /// Uses the email and default password that Register sets. A refused login gives a null
        /// Token.
        /// </summary>
        private static string Login(string name, string password = "secret")
        {
            return Call("Login", new { Email = name + "@example.com", Password = password })["Token"];
        }

        private static long OrderID(dynamic answer)
        {
            return answer["OrderIDs"][0];
        }

        [Fact]
        public void TestSchedulerAnswersOverHttp()
        {
            Assert.Equal("Sucess", Call("TestScheduler"));
        }

        [Fact]
        public void SignInSignOutAndTokenExpiry()
        {
            // Logs in as Sid only when registration returned a positive CustomerID.
            var token = "Token: " + Login(Register("Sid") > 0 ? "Sid" : "");
            Assert.True(Call("GetBadgeCount", null, token)["CustomerID"] > 0);
            Call("ExpireToken", null, token);
            // After ExpireToken, the same token no longer resolves, so CustomerID reads 0. This
            // matches the ExpiryDate filter in CallerCustomerID.
            Assert.Equal(0, Call("GetBadgeCount", null, token)["CustomerID"]);
            // The first Logout must succeed and the second must fail, and a wrong password must
            // give no token.
            Assert.True(Call("Logout", null, token)["IsSuccess"] && !Call("Logout", null, token)["IsSuccess"] && Login("Sid", "x") == null);
        }

        [Fact]
        public void SignInBySmsCode()
        {
            var id = Register("Otto", "5550001");
            Call("GenerateOTP", Call("RetriveCellNumber", "otto@example.com")["CellNumber"]);
            // Gateway records "SMS to " plus the number plus ": " plus the content. With a
            // seven-digit number that prefix is 16 characters, so Substring(42) keeps the content
            // from its 27th character on.
            var code = new { CellNumber = "5550001", OTP = Gateway.Sms.Last().Substring(42) };
            Assert.Equal(id, (long)Call("VerifyOTP", code)["CustomerID"]);
            Call("GenerateOTP", "5550001");
            // Expires every OTP row and resets its code to the first code, so the next VerifyOTP
            // fails through expiry rather than a wrong code.
            DataAccess.Execute("UPDATE OTP SET ExpiryDate = @p0, Code = @p1", DateTime.Now, code.OTP);
            Assert.False(Call("VerifyOTP", code)["IsSuccess"]);
        }

        [Fact]
        public void CompanyAndComporSignIn()
        {
            var login = new { Email = "acme@example.com", Password = "pw" };
            // The company and its compor share one email and password, so both logins must give
            // the same CompanyID.
            var company = Call("SaveCompany", login)["CompanyID"];
            Call("SaveCompor", new { CompanyID = company, login.Email, login.Password });
            Assert.Equal(company, Call("CompanyLogin", login)["CompanyID"]);
            Assert.Equal(company, Call("ComporLogin", login)["CompanyID"]);
        }

        [Fact]
        public void AppChecks()
        {
            // AndroidAppVersion is seeded as 2.0, so an app at 1.9 must be told to update and one
            // at 2.0 must not. ValidateLicense must report not valid.
            Assert.True(Call("AppVersionValidate", null, "DeviceType: Android", "AppVersion: 1.9")["IsUpdateRequired"]);
            Assert.False(Call("AppVersionValidate", null, "DeviceType: Android", "AppVersion: 2.0")["IsUpdateRequired"] || Call("ValidateLicense")["IsValid"]);
        }

        [Fact]
        public void PushNotifications()
        {
            var id = Register("Pia");
            var token = "Token: " + Login("Pia");
            Call("AddUpdateFCMToken", new { CustomerID = id, Token = "fcm" });
            DataAccess.Execute("INSERT INTO PushNotification (CustomerID) VALUES (@p0)", id);
            Assert.Single(Call("AllPushNotificationList", null, token)["Notifications"]);
            Call("MarkNotificationAsRead", null, token);
            // After MarkNotificationAsRead, the token "fcm" and a BadgeCount of 0 concatenate to
            // fcm0.
            Assert.Equal("fcm0", Call("GetBadgeCount", null, token)["Token"] + Call("GetBadgeCount", null, token)["BadgeCount"]);
        }

        [Fact]
        public void SendSms()
        {
            Call("Clickatell", new { To = "5550002", Content = "Hi" });
            Assert.Equal("SMS to 5550002: Hi", Gateway.Sms.Last());
        }

        [Fact]
        public void RegistrationAndProfile()
        {
            var id = Register("Rita");
            // A second registration whose email differs only in case must fail, and so must one
            // carrying only the email x.
            Assert.False(Call("Registration", new { Email = "RITA@example.com", Password = "x" })["IsSuccess"] || Call("Registration", new { Email = "x" })["IsSuccess"]);
            Assert.True(Call("IsCustomerDuplicateEmail", "rita@example.com") && Call("IsDuplicateCustomerName", new { FirstName = "rita", LastName = "TESTER" }));
            Call("SaveCustomer", new { CustomerID = id, City = "Miami" });
            // The old password x is not the registered "secret", so ChangePassword must fail. A
            // new customer is not blacklisted.
            Assert.False(Call("ChangePassword", new { CustomerID = id, OldPassword = "x" })["IsSuccess"] || Call("IsCustomerBlackListed", id));
            Assert.Equal("Miami", Call("GetCustomerByID", id)["City"]);
        }

        [Fact]
        public void ForgottenPasswordOrEmail()
        {
            Register("Fay", "5550003");
            Call("GetCustomerByEmail", "fay@example.com");
            // A reset mail ending "Your new password is" and the password leaves the password as
            // the last space-separated word. Trim removes the line break that the recorded mail
            // text ends with.
            Assert.NotNull(Login("Fay", Gateway.Mails.Last().Split(' ').Last().Trim()));
            Assert.Equal("Fay@example.com", Call("GetEmailByCustomerName", new { FirstName = "Fay", LastName = "Tester", CellNumber = "5550003" })["Email"]);
        }

        [Fact]
        public void CustomerSearch()
        {
            var id = Register("Zed");
            DataAccess.Execute("UPDATE Customer SET IsBlackListed = 1 WHERE CustomerID = @p0", id);
            // A blacklisted customer must still be found by search but must be left out of
            // autocomplete.
            Assert.Single(Call("GetAllCustomerBySearch", "zed")["Customers"]);
            Assert.Empty(Call("GetCustomerAutoComplete", "zed"));
            Assert.Contains(new ServicesAgent().GetAllCustomer().Customers, c => c.CustomerID == id);
        }

        [Fact]
        public void CompanyAndComporAccounts()
        {
            var company = Call("SaveCompany", new { Name = "A" })["CompanyID"];
            // This call carries the CompanyID, so the name B read back below shows the existing
            // company was renamed.
            Call("SaveCompany", new { CompanyID = company, Name = "B" });
            var compor = Call("SaveCompor", new { CompanyID = company, Email = "max@example.com", Password = "pw" })["ComporID"];
            Assert.Equal("B", Call("GetComporAccountDetails", compor)["AccountDetails"][0]["CompanyName"]);
            // OldPassword "pw" matches the saved compor password, so the change must succeed.
            Assert.True(Call("ChangeComporPassword", new { ComporID = compor, OldPassword = "pw" })["IsSuccess"]);
        }

        [Fact]
        public void Operators()
        {
            var id = Register("Olga");
            var operatorID = Call("AddEditNewOperator", new { CustomerID = id })["OperatorID"];
            // UpdateOperator takes camel-case field names, and the email set here is read back as
            // Email.
            Call("UpdateOperator", new { operatorID, emailAddress = "o@example.com" });
            Call("SaveOccupant", new { OperatorID = operatorID, FirstName = "Ida" });
            Assert.Equal("Ida", Call("AllOperatorOccupantByCustomerID", new { CustomerID = id })["Operators"][0]["Occupants"][0]["FirstName"]);
            Assert.Equal("o@example.com", Call("GetOperatorByID", operatorID)["Email"]);
        }

        [Fact]
        public void Occupants()
        {
            var id = Register("Uma");
            var operatorID = Call("AddEditNewOperator", new { CustomerID = id, FirstName = "Una" })["OperatorID"];
            var occupant = Call("SaveOccupant", new { OperatorID = operatorID })["OccupantID"];
            Call("AddDefaultOccupant", operatorID);
            // After the saved occupant and two AddDefaultOccupant calls, exactly two occupants are
            // expected.
            Assert.Equal(2, Call("AddDefaultOccupant", operatorID)["Occupants"].Length);
            DataAccess.Execute("INSERT INTO EquipmentOrder (OccupantID) VALUES (@p0)", occupant);
            // An occupant referenced by an EquipmentOrder row must not be removed, so the call
            // returns 0. The occupant found by the text "un" has no order and must be removed.
            Assert.Equal(0, Call("RemoveOccupantById", occupant));
            Assert.NotEqual(0, Call("RemoveOccupantById", Call("GetExistingOccupant", new { CustomerID = id, SearchText = "un" })[0]["OccupantID"]));
        }

        [Fact]
        public void SettingsAndAppConfiguration()
        {
            Assert.Equal("2.0", Call("MOWSettingByName", "AndroidAppVersion")["Value"]);
            Assert.Equal("Rides", Call("GetEntityDefination")["OccupantDefinition"]);
            Assert.Single(Call("GetAppConfiguration")["Configurations"]);
        }

        [Fact]
        public void DestinationsAndDevices()
        {
            Assert.Equal("Beach", Call("GetAllDestiantion")["Locations"][0]["Name"]);
            Assert.Single(Call("GetCustomerPickupLocationByDestination", new { destinationID = 1, deviceTypeID = 1 })["PickupLocations"]);
            Assert.Equal(2, Call("GetDeviceByLocationID", 1)["Devices"].Length);
        }

        [Fact]
        public void LocationRules()
        {
            // Beach opens 06:00 and closes 22:00. A start at 10:00 five days ahead passes, a start
            // yesterday fails, and Day(5, 23) starts at 23:00, after closing, so it fails.
            Assert.True(Call("ValidateOrderTime", new { LocationID = 1, StartDate = Day(5), EndDate = Day(6) })["IsValid"]);
            Assert.False(Call("ValidateOrderTime", new { LocationID = 1, StartDate = Day(-1), EndDate = Day(6) })["IsValid"]);
            Assert.False(Call("ValidateOrderTime", new { LocationID = 1, StartDate = Day(5, 23), EndDate = Day(6) })["IsValid"]);
            Assert.Equal("Kiosk", Call("GetPickupInstructionDetailByDeviceLocationAndPickupLocation", new { LocationID = 1, DeviceTypeID = 1, PickupLocationID = 1 })["Instruction"]);
        }

        [Fact]
        public void InventoryAndAvailability()
        {
            var request = new { LocationID = 1, DeviceTypeID = 2, StartDate = Day(40), EndDate = Day(42) };
            Assert.True(Call("RentalAvaibility", request)["IsAvailable"]);
            // Books a Chair from Day(39) to Day(42), which overlaps the Day(40) to Day(42) window,
            // so availability must become false.
            Order(Register("Ava"), 39, 2);
            Assert.False(Call("RentalAvaibility", request)["IsAvailable"]);
            Assert.Equal(2, Call("GetInventoryDetailByInventoryID", 1)["Inventories"].Length);
        }

        [Fact]
        public void PricesAndPromotions()
        {
            // The 90 for three days of device 1 at Beach comes from the seeded BillingProfile
            // rows. Ordering below reuses it.
            Assert.Equal(90m, (decimal)Call("GetRentalPrice", new { LocationID = 1, DeviceTypeID = 1, Days = 3 })["TotalPrice"]);
            // Day(1) to Day(9) spans eight days, which must earn one bonus day.
            Assert.Equal(1, Call("ApplyBonus", new { LocationID = 1, DeviceTypeID = 1, StartDate = Day(1), EndDate = Day(9) })["BonusDays"]);
            // SAVE10 must match in lower case. OLD's validity range lies in the past, and HOTEL
            // carries 2 where SAVE10 has NULL, so both must fail for location 1.
            Assert.True(Call("GetPromotionDetailByLocationIDNCode", new { LocationID = 1, PromoCode = "save10" })["IsSuccess"]);
            Assert.False(Call("GetPromotionDetailByLocationIDNCode", new { LocationID = 1, PromoCode = "OLD" })["IsSuccess"]);
            Assert.False(Call("GetPromotionDetailByLocationIDNCode", new { LocationID = 1, PromoCode = "HOTEL" })["IsSuccess"]);
        }

        [Fact]
        public void CardTypesAndPaymentMethods()
        {
            Assert.Equal("Visa", Call("GetAllCardType")["CardTypes"][0]["Name"]);
            Assert.Single(Call("GetAllPaymentMethodForCustomer")["PaymentMethods"]);
        }

        [Fact]
        public void PaymentCards()
        {
            // The number passes the Gateway stub's Luhn check and the expiry lies far ahead, so
            // this call creates a profile.
            var card = new { CustomerID = Register("Carl"), CardNumber = "4111111111111111", ExpirationDate = "2099-12" };
            var id = Call("AuthorizePaymentRequest", card)["AuthorizedPaymentProfileID"];
            Assert.False(Call("AuthorizePaymentRequest", new { card.CustomerID, card.CardNumber, ExpirationDate = "2001-01" })["IsSuccess"]);
            // Deleting without the owning CustomerID must fail. The same delete with it, at the
            // end, must succeed.
            Assert.False(Call("DeleteAuthorizedPaymentProfile", new { AuthorizedPaymentProfileID = id })["IsSuccess"]);
            // Expects the masked number from CreatePaymentProfile: XXXX plus the last four digits.
            Assert.Equal("XXXX1111", Call("GetAllPaymentProfileByCustomerID", card.CustomerID)["PaymentProfiles"][0]["CardNumber"]);
            Assert.True(Call("DeleteAuthorizedPaymentProfile", new { AuthorizedPaymentProfileID = id, card.CustomerID })["IsSuccess"]);
        }

        [Fact]
        public void Ordering()
        {
            var id = Register("Ned");
            // Order books Day(10) to Day(13), three days priced at 90. Subtracting the 9 discount
            // checked below and adding the Beach DeliveryFee of 10 gives the expected 91.
            var order = Order(id, 10, 1, 1, "SAVE10");
            Assert.Equal(91m, (decimal)order["TotalAmount"]);
            var first = new { CustomerID = id, LocationID = 1L, DeviceTypeID = 1, StartDate = Day(30), EndDate = Day(31) };
            // A list mixing location 1 and location 2 must be refused.
            Assert.False(Call("SaveOrderList", new[] { first, new { CustomerID = id, LocationID = 2L, DeviceTypeID = 2, first.StartDate, first.EndDate } })["IsSuccess"]);
            Assert.Equal(1, Call("CheckIsCustomerSecondOrder", id));
            Assert.Equal(2, Call("SaveOrderList", new[] { first, first })["OrderIDs"].Length);
            Assert.Equal(9m, (decimal)Call("GetOrderBillingProfile", new { OrderID = OrderID(order) })["Discount"]);
        }

        [Fact]
        public void OrderFollowUp()
        {
            var id = Register("Flo");
            // CompanyID 9 is not seeded. Location 2 is the Hotel row, whose name the company
            // history must show.
            var started = OrderID(Call("SaveCompOrder", new { CustomerID = id, CompanyID = 9, LocationID = 2, DeviceTypeID = 1, StartDate = Day(50), EndDate = Day(51) }));
            Assert.Equal("Hotel", Call("GetCompanyOrderHistoryById", 9)["Orders"][0]["LocationName"]);
            // Moves both dates to yesterday, so cancelling this order must be refused as already
            // started.
            DataAccess.Execute("UPDATE EquipmentOrder SET StartDate = @p0, EndDate = @p0 WHERE OrderID = @p1", Day(-1), started);
            Assert.Equal("Order has already started", Call("CancelOrderByOrderId", new { OrderID = started, CustomerID = id }));
            // A fresh order fifty days out can be cancelled, and the customer's first history
            // entry must then read Cancelled.
            Assert.Equal("Order cancelled", Call("CancelOrderByOrderId", new { OrderID = OrderID(Order(id, 50)), CustomerID = id }));
            Assert.Equal("Cancelled", Call("GetCustomerOrderHistory", id)["Orders"][0]["Status"]);
        }

        [Fact]
        public void OrderMails()
        {
            // The compor is saved with only an email, and ForwardExtendOrderURLToCompor must name
            // that email in its reply.
            var orderID = OrderID(Call("SaveCompOrder", new { CustomerID = Register("Mel"), ComporID = Call("SaveCompor", new { Email = "mc@example.com" })["ComporID"], LocationID = 2, DeviceTypeID = 1, StartDate = Day(60), EndDate = Day(61) }));
            Call("OrderNotificationEmail", new { OrderID = orderID });
            Assert.Contains("Mel@example.com", Gateway.Mails.Last());
            Assert.Equal("Extend order link sent to mc@example.com", Call("ForwardExtendOrderURLToCompor", new { OrderID = orderID }));
        }

        [Fact]
        public void RentalEndSmsReminders()
        {
            // Inserts an active order ending in three hours directly, for a customer who has a
            // cell number.
            DataAccess.Execute("INSERT INTO EquipmentOrder (CustomerID, Status, EndDate) VALUES (@p0, 'Active', @p1)", Register("Rex", "5550005"), DateTime.Now.AddHours(3));
            var count = Gateway.Sms.Count;
            Call("SMSNotification");
            Call("SMSNotification");
            // Two SMSNotification runs must add exactly one SMS, so this order gets one reminder.
            // Tests in one collection run one at a time, so the count is not disturbed.
            Assert.Equal(count + 1, Gateway.Sms.Count);
        }

        [Fact]
        public void TrainingAndAttestation()
        {
            var id = Register("Tia");
            // The operator's GUID keys the training calls and must end the resent attestation SMS.
            var guid = Call("AddEditNewOperator", new { CustomerID = id, CellNumber = "5550006" })["OperatorGuid"];
            var orderID = OrderID(Call("SaveOrder", new { OperatorID = Call("GetAllOperatorByCustomerID", id)["Operators"][0]["OperatorID"], LocationID = 2, DeviceTypeID = 1, StartDate = Day(70), EndDate = Day(71) }));
            Assert.Equal(2, Call("GetDeviceTrainingVideoAndDataForOperator", guid)["LocationID"]);
            Assert.True(Call("UpdateDeviceTrainingVideoAndDataForOperator", new { OperatorGuid = guid }));
            Call("ReSendAttestation", new { OrderID = orderID });
            Assert.EndsWith(guid, Gateway.Sms.Last());
        }

        [Fact]
        public void GpsTrackingCheck()
        {
            var orderID = OrderID(Order(Register("Gus", "5550007"), 80, 1, 2));
            Assert.True(Call("CheckDeviceTrackAUTH", new { OrderID = orderID, CellNumber = "5550007" })["IsAuthorized"]);
            Assert.False(Call("CheckDeviceTrackAUTH", new { OrderID = orderID, CellNumber = "5559999" })["IsAuthorized"]);
        }

        [Fact]
        public void DeviceReturnImage()
        {
            var orderID = OrderID(Order(Register("Ria"), 90, 1, 2));
            // "%" is not valid Base64 and must be refused. "AQID" is valid and must leave an image
            // that CheckForReturnDeviceImage finds.
            Assert.False(Call("ImageUploadedForReturnDevice", new { OrderID = orderID, ImageBase64 = "%" })["IsSuccess"]);
            Call("ImageUploadedForReturnDevice", new { OrderID = orderID, ImageBase64 = "AQID" });
            Assert.True(Call("CheckForReturnDeviceImage", orderID));
        }
    }
}

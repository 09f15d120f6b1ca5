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
        private static string Login(string name, string password = "secret")
        {
            return Call("Login", new { Email = name + "@example.com", Password = password })["Token"];
        }

        [Fact]
        public void TestSchedulerAnswersOverHttp()
        {
            Assert.Equal("Sucess", Call("TestScheduler"));
        }

        [Fact]
        public void SignInSignOutAndTokenExpiry()
        {
            var id = Register("Sid");
            var token = "Token: " + Login("Sid");
            Assert.Equal(id, (long)Call("GetBadgeCount", null, token)["CustomerID"]);
            Call("ExpireToken", null, token);
            Assert.Equal(0, Call("GetBadgeCount", null, token)["CustomerID"]);
            token = "Token: " + Login("Sid");
            Assert.True(Call("Logout", null, token)["IsSuccess"]);
            Assert.Equal("Invalid token", Call("Logout", null, token)["Message"]);
            Assert.Equal("Invalid email or password", Call("Login", new { Email = "Sid@example.com", Password = "wrong" })["Message"]);
        }

        [Fact]
        public void SignInBySmsCode()
        {
            var id = Register("Otto", "5550001");
            Assert.Equal("5550001", Call("RetriveCellNumber", "otto@example.com")["CellNumber"]);
            Assert.True(Call("GenerateOTP", "5550001")["IsSuccess"]);
            var code = Gateway.Sms.Last().Substring(Gateway.Sms.Last().Length - 4);
            Assert.False(Call("VerifyOTP", new { CellNumber = "5550001", OTP = "x" })["IsSuccess"]);
            var answer = Call("VerifyOTP", new { CellNumber = "5550001", OTP = code });
            Assert.Equal(id, (long)answer["CustomerID"]);
            Assert.NotNull(answer["Token"]);
            Call("GenerateOTP", "5550001");
            DataAccess.Execute("UPDATE OTP SET ExpiryDate = @p0", DateTime.Now.AddMinutes(-1));
            Assert.Equal("Invalid or expired OTP", Call("VerifyOTP", new { CellNumber = "5550001", OTP = Gateway.Sms.Last().Substring(Gateway.Sms.Last().Length - 4) })["Message"]);
        }

        [Fact]
        public void CompanyAndComporSignIn()
        {
            var company = Call("SaveCompany", new { Name = "Acme", Email = "acme@example.com", Password = "pw" });
            Assert.Equal(company["CompanyID"], Call("CompanyLogin", new { Email = "acme@example.com", Password = "pw" })["CompanyID"]);
            var compor = Call("SaveCompor", new { CompanyID = company["CompanyID"], FirstName = "Cora", Email = "cora@example.com", Password = "pw" });
            var answer = Call("ComporLogin", new { Email = "cora@example.com", Password = "pw" });
            Assert.Equal(compor["ComporID"], answer["ComporID"]);
            Assert.Equal(company["CompanyID"], answer["CompanyID"]);
        }

        [Fact]
        public void AppChecks()
        {
            Assert.False(Call("AppVersionValidate", null, "DeviceType: Android", "AppVersion: 2.0")["IsUpdateRequired"]);
            Assert.True(Call("AppVersionValidate", null, "DeviceType: Android", "AppVersion: 1.9")["IsUpdateRequired"]);
            Assert.False(Call("ValidateLicense")["IsValid"]);
        }

        [Fact]
        public void PushNotifications()
        {
            var id = Register("Pia");
            var token = "Token: " + Login("Pia");
            Call("AddUpdateFCMToken", new { CustomerID = id, Token = "fcm1", DeviceType = "Android" });
            DataAccess.Execute("INSERT INTO PushNotification (CustomerID, Title, CreatedDate) VALUES (@p0, 'A', @p1), (@p0, 'B', @p1)", id, DateTime.Now);
            Assert.Equal(2, Call("AllPushNotificationList", null, token)["Notifications"].Length);
            Assert.Equal(2, Call("GetBadgeCount", null, token)["BadgeCount"]);
            Assert.True(Call("MarkNotificationAsRead", null, token)["IsSuccess"]);
            var badge = Call("GetBadgeCount", null, token);
            Assert.Equal(0, badge["BadgeCount"]);
            Assert.Equal("fcm1", badge["Token"]);
        }

        [Fact]
        public void SendSms()
        {
            Assert.Contains("\"accepted\":true", Call("Clickatell", new { To = "5550002", Content = "Hello" }));
            Assert.Equal("SMS to 5550002: Hello", Gateway.Sms.Last());
            Assert.Equal("Cell number is required", Call("Clickatell", new { Content = "Hello" }));
        }
    }
}

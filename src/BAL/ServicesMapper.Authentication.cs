/*
 * Signs customers, companies and Compor accounts in with email and hashed password, issuing a
 * random token stored in AuthToken with a 24-hour expiry. Customers can also prove a cell number
 * with a four-digit code from the OTP table. The code is deleted once matched, and the customer
 * with that number, if any, is then signed in. The other methods end or expire tokens, check the
 * app version and licence date against stored settings, and count unread notifications.
 */
using System;
using System.Globalization;
using System.Linq;
using MOW.BAL.ServiceClass;
using static MOW.BAL.DataAccess;

namespace MOW.BAL
{
    public partial class ServicesMapper
    {
        /// <summary>
        /// Aliases match AuthenticationResponse property names so Query can fill them; VarifyOTP
        /// reuses this select with a cell-number filter.
        /// </summary>
        private const string CustomerSignIn = "SELECT CustomerID, FirstName || ' ' || LastName AS Name, Email, CellNumber FROM Customer";

        /// <summary>
        /// A null user means no account matched; otherwise the user gets a new 32-character hex
        /// token (Guid format "N").
        /// </summary>
        private static AuthenticationResponse SignIn(string userType, AuthenticationResponse user)
        {
            if (user == null)
            {
                return new AuthenticationResponse { Message = "Invalid email or password" };
            }
            user.Token = Guid.NewGuid().ToString("N");
            // The stored ID follows userType: "Customer" uses CustomerID, "Company" uses
            // CompanyID, and anything else, such as "Compor", uses ComporID.
            Execute("INSERT INTO AuthToken VALUES (@p0, @p1, @p2, @p3)", user.Token, userType, userType == "Customer" ? user.CustomerID : userType == "Company" ? user.CompanyID : user.ComporID, DateTime.Now.AddHours(24));
            user.IsSuccess = true;
            return user;
        }

        /// <summary>
        /// Email compares case-insensitively through lower(); the password matches only as the Hash
        /// output, and the first matching row wins.
        /// </summary>
        private static AuthenticationResponse SignIn(string userType, string sql, LoginRequest request) => SignIn(userType, Query<AuthenticationResponse>(sql + " WHERE lower(Email) = lower(@p0) AND Password = @p1", request.Email, Hash(request.Password)).FirstOrDefault());

        public AuthenticationResponse CustomerLogin(LoginRequest request) => SignIn("Customer", CustomerSignIn, request);

        public AuthenticationResponse CompanyLogin(LoginRequest request) => SignIn("Company", "SELECT CompanyID, Name, Email FROM Company", request);

        public AuthenticationResponse ComporLogin(LoginRequest request) => SignIn("Compor", "SELECT ComporID, CompanyID, FirstName || ' ' || LastName AS Name, Email, CellNumber FROM Compor", request);

        public AuthenticationResponse CustomerLogout()
        {
            var customerID = CallerCustomerID();
            // Success means at least one token row was removed; the push tokens are removed either
            // way.
            var isSuccess = Execute("DELETE FROM AuthToken WHERE Token = @p0", Header("Token")) > 0;
            Execute("DELETE FROM FCMToken WHERE CustomerID = @p0", customerID);
            return Result<AuthenticationResponse>(isSuccess, "Logged out", "Invalid token");
        }

        public void Expiretoken() => Execute("UPDATE AuthToken SET ExpiryDate = @p1 WHERE Token = @p0", Header("Token"), DateTime.Now);

        public AuthenticationResponse GenerateOTP(string cellNumber)
        {
            if (string.IsNullOrEmpty(cellNumber))
            {
                return new AuthenticationResponse { Message = "Cell number is required" };
            }
            // Next's upper bound is exclusive, giving 1000 to 9999, always four digits.
            var code = new Random().Next(1000, 10000).ToString();
            Execute("INSERT OR REPLACE INTO OTP VALUES (@p0, @p1, @p2)", cellNumber, code, DateTime.Now.AddMinutes(10));
            // IsSuccess is set true whatever SendSms returns; its return value is passed on as
            // Message.
            return new AuthenticationResponse { IsSuccess = true, CellNumber = cellNumber, Message = SendSms(new ClickatellRequest { To = cellNumber, Content = "Your verification code is " + code }) };
        }

        public AuthenticationResponse VarifyOTP(ValidateOTP validateOTP)
        {
            // Deleting the matching unexpired row checks and consumes the code in one step, so a
            // code works once.
            if (Execute("DELETE FROM OTP WHERE CellNumber = @p0 AND Code = @p1 AND ExpiryDate > @p2", validateOTP.CellNumber, validateOTP.OTP, DateTime.Now) == 0)
            {
                return new AuthenticationResponse { Message = "Invalid or expired OTP" };
            }
            var customer = Query<AuthenticationResponse>(CustomerSignIn + " WHERE CellNumber = @p0", validateOTP.CellNumber).FirstOrDefault();
            // A verified number with no customer still succeeds, but without a token or
            // CustomerID.
            return customer == null ? new AuthenticationResponse { IsSuccess = true, CellNumber = validateOTP.CellNumber } : SignIn("Customer", customer);
        }

        /// <summary>
        /// "1 AS IsSuccess" becomes true through column mapping; a missing email gives IsSuccess
        /// false.
        /// </summary>
        public AuthenticationResponse RetriveCellNumber(string email) => Query<AuthenticationResponse>("SELECT CustomerID, CellNumber, 1 AS IsSuccess FROM Customer WHERE lower(Email) = lower(@p0)", email).FirstOrDefault() ?? new AuthenticationResponse { Message = "Email not found" };

        public bool IsCustomerDuplicateEmail(string email) => Scalar<long>("SELECT COUNT(*) FROM Customer WHERE lower(Email) = lower(@p0)", email) > 0;

        public AppVersionValidation AppVersionValidate()
        {
            var appVersion = Header("AppVersion");
            // The setting name is the Header("DeviceType") value followed by "AppVersion"; with no
            // such setting, LatestVersion is null.
            var result = new AppVersionValidation { LatestVersion = new MOWSettingMapper().GetMOWSettingValueByName(Header("DeviceType") + "AppVersion").Value };
            // An empty app version always requires an update. Otherwise Version compares parts
            // numerically, so "1.10" is newer than "1.9".
            result.IsUpdateRequired = string.IsNullOrEmpty(appVersion) || (result.LatestVersion != null && new Version(appVersion) < new Version(result.LatestVersion));
            result.Message = result.IsUpdateRequired ? "Please update the app" : "The app is up to date";
            return result;
        }

        public ValidateLicenseMapper ValidateLicense()
        {
            var value = new MOWSettingMapper().GetMOWSettingValueByName("LicenseExpiryDate").Value;
            if (string.IsNullOrEmpty(value))
            {
                return new ValidateLicenseMapper { Message = "No licence" };
            }
            var expiryDate = DateTime.Parse(value, CultureInfo.InvariantCulture);
            // Only the date parts are compared, so the licence stays valid through its whole
            // expiry day.
            var isValid = DateTime.Today <= expiryDate.Date;
            return new ValidateLicenseMapper { IsValid = isValid, ExpiryDate = expiryDate, Message = isValid ? "Licence is valid" : "Licence has expired" };
        }

        public FCMTokenMapper GetBadgeCount()
        {
            var customerID = CallerCustomerID();
            // With no FCMToken row, a blank mapper for the caller is returned instead of null.
            var token = Query<FCMTokenMapper>("SELECT * FROM FCMToken WHERE CustomerID = @p0", customerID).FirstOrDefault() ?? new FCMTokenMapper { CustomerID = customerID };
            token.BadgeCount = Scalar<int>("SELECT COUNT(*) FROM PushNotification WHERE CustomerID = @p0 AND IsRead = 0", customerID);
            return token;
        }
    }
}

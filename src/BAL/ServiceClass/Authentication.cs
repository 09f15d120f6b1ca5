/*
 * Plain data shapes for sign-in, one-time codes, app version and licence checks, and push tokens,
 * filled by column mapping or by the methods that return them.
 */
using System;

namespace MOW.BAL.ServiceClass
{
    /// <summary>
    /// Base for most result types; IsSuccess starts false, so a failure needs only a Message.
    /// </summary>
    public class Response
    {
        public bool IsSuccess { get; set; }
        public string Message { get; set; }
    }
    public class LoginRequest
    {
        public string Email { get; set; }
        public string Password { get; set; }
    }
    /// <summary>
    /// Holds the sign-in identity for any user type; only the ID that matches that type is stored
    /// with the token.
    /// </summary>
    public class AuthenticationResponse : Response
    {
        public string Token { get; set; }
        public long CustomerID { get; set; }
        public long CompanyID { get; set; }
        public long ComporID { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string CellNumber { get; set; }
    }
    public class ValidateOTP
    {
        public string CellNumber { get; set; }
        public string OTP { get; set; }
    }
    public class AppVersionValidation
    {
        public bool IsUpdateRequired { get; set; }
        public string LatestVersion { get; set; }
        public string Message { get; set; }
    }
    public class ValidateLicenseMapper
    {
        public bool IsValid { get; set; }
        public DateTime? ExpiryDate { get; set; }
        public string Message { get; set; }
    }
    public class FCMTokenMapper
    {
        public long CustomerID { get; set; }
        public string Token { get; set; }
        public string DeviceType { get; set; }
        /// <summary>
        /// Not stored by AddUpdateToken; GetBadgeCount computes it from unread notifications on
        /// each call.
        /// </summary>
        public int BadgeCount { get; set; }
    }
}

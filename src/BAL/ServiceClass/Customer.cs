/*
 * Customer profile, registration, password and lookup shapes, built by inheritance so the profile
 * fields are declared once.
 */
using System.Collections.Generic;

namespace MOW.BAL.ServiceClass
{
    public class CustomerRequest
    {
        public long CustomerID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string CellNumber { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public long StateID { get; set; }
        public string ZipCode { get; set; }
    }
    /// <summary>
    /// Adds IsBlackListed, the flag that CustomerEntity's search can filter on.
    /// </summary>
    public class CustomerResponse : CustomerRequest
    {
        public bool IsBlackListed { get; set; }
    }
    public class ListCustomerResponse
    {
        public List<CustomerResponse> Customers { get; set; }
    }
    /// <summary>
    /// Registration is the profile plus Password.
    /// </summary>
    public class RegistrationRequest : CustomerRequest
    {
        public string Password { get; set; }
    }
    /// <summary>
    /// Returns the CustomerID alongside the success flag and message.
    /// </summary>
    public class RegistrationResponse : Response
    {
        public long CustomerID { get; set; }
    }
    public class DuplicateFirstNameLastNameRequest
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
    }
    public class ChangePasswordRequest
    {
        public long CustomerID { get; set; }
        public string OldPassword { get; set; }
        public string NewPassword { get; set; }
    }
    /// <summary>
    /// These empty Response subclasses give each operation its own result type with only IsSuccess
    /// and Message.
    /// </summary>
    public class ChangePasswordResponse : Response
    {
    }
    public class ForgetPasswordResponse : Response
    {
    }
    public class ForgetEmailRequest
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string CellNumber { get; set; }
    }
    /// <summary>
    /// Adds an Email field to the usual result.
    /// </summary>
    public class ForgetEmailResponse : Response
    {
        public string Email { get; set; }
    }
    /// <summary>
    /// The customer search in CustomerEntity fills only FullName here, leaving CustomerID at 0.
    /// </summary>
    public class CustomerFullNameAndIDResponse
    {
        public long CustomerID { get; set; }
        public string FullName { get; set; }
    }
    public class ListCustomerFullNameAndIDResponse
    {
        public List<CustomerFullNameAndIDResponse> Customers { get; set; }
    }
}

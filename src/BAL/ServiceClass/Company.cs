/*
 * Request and response shapes for companies, their Compor accounts, and password changes.
 */
using System.Collections.Generic;

namespace MOW.BAL.ServiceClass
{
    public class CompanyResponse
    {
        public long CompanyID { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public string Address { get; set; }
    }
    /// <summary>
    /// Requests extend the matching response only to add Password, so the response types carry no
    /// password.
    /// </summary>
    public class CompanyRequest : CompanyResponse
    {
        public string Password { get; set; }
    }
    public class ComporResponse
    {
        /// <summary>
        /// A Compor record belongs to one company through CompanyID.
        /// </summary>
        public long ComporID { get; set; }
        public long CompanyID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string CellNumber { get; set; }
    }
    public class ComporRequest : ComporResponse
    {
        public string Password { get; set; }
    }
    public class ComporAccountDetailResponse
    {
        public long ComporID { get; set; }
        public long CompanyID { get; set; }
        public string CompanyName { get; set; }
        public string Email { get; set; }
    }
    public class ListComporAccountDetailResponse
    {
        public List<ComporAccountDetailResponse> AccountDetails { get; set; }
    }
    /// <summary>
    /// Old and new passwords travel in one request keyed by ComporID.
    /// </summary>
    public class ChangeComporPasswordRequest
    {
        public long ComporID { get; set; }
        public string OldPassword { get; set; }
        public string NewPassword { get; set; }
    }
    /// <summary>
    /// Adds no members; it carries only the IsSuccess and Message of Response.
    /// </summary>
    public class ChangeComporPasswordResponse : Response
    {
    }
    public class ForgetComporPasswordResponse : Response
    {
    }
}

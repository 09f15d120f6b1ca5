/*
 * Handles customer registration, profile saves, lookups and searches against the Customer table.
 * Registration validates its input before inserting, and the two search methods share one
 * FROM/WHERE/ORDER tail with different select lists.
 */
using System.Linq;
using MOW.BAL.ServiceClass;
using static MOW.BAL.DataAccess;

namespace MOW.BAL
{
    public partial class ServicesMapper
    {
        /// <summary>
        /// Shared by Registration and SaveCustomer. Password is not listed, so SaveCustomer does
        /// not write it.
        /// </summary>
        private const string CustomerColumns = "FirstName,LastName,Email,CellNumber,Address,City,StateID,ZipCode";
        private const string CustomerSearch = " FROM Customer WHERE FirstName LIKE @p0 OR LastName LIKE @p0 OR Email LIKE @p0 OR CellNumber LIKE @p0 ORDER BY LastName, FirstName";

        public RegistrationResponse Registration(RegistrationRequest request)
        {
            // The checks run in order and the first failure returns a message without saving.
            // Missing fields are caught before the duplicate-email query runs.
            if (string.IsNullOrEmpty(request.Email) || string.IsNullOrEmpty(request.Password))
            {
                return new RegistrationResponse { Message = "Email and password are required" };
            }
            if (IsCustomerDuplicateEmail(request.Email))
            {
                return new RegistrationResponse { Message = "Email already registered" };
            }
            // An id of 0 makes Save add a new row, and the id it returns becomes CustomerID.
            return new RegistrationResponse { IsSuccess = true, Message = "Registered", CustomerID = Save("Customer", 0, request, CustomerColumns, "Password", Hash(request.Password)) };
        }

        public CustomerResponse SaveCustomer(CustomerRequest customer) => GetCustomerByID(Save("Customer", customer.CustomerID, customer, CustomerColumns));

        public CustomerResponse GetCustomerByID(long customerID) => ByID<CustomerResponse>("Customer", customerID);

        public ListCustomerResponse GetAllCustomer() => new ListCustomerResponse { Customers = Query<CustomerResponse>("SELECT * FROM Customer ORDER BY LastName, FirstName") };

        public bool IsCustomerBlackListed(long customerID) => Scalar<bool>("SELECT IsBlackListed FROM Customer WHERE CustomerID = @p0", customerID);

        /// <summary>
        /// Compares both names case-insensitively, and counts any matching row as a duplicate.
        /// </summary>
        public bool IsDuplicateCustomerName(DuplicateFirstNameLastNameRequest request) => Scalar<long>("SELECT COUNT(*) FROM Customer WHERE lower(FirstName) = lower(@p0) AND lower(LastName) = lower(@p1)", request.FirstName, request.LastName) > 0;

        public ChangePasswordResponse ChangePassword(ChangePasswordRequest request) => Result<ChangePasswordResponse>(ChangePassword("Customer", request.CustomerID, request.OldPassword, request.NewPassword), "Password changed", "Old password is incorrect");

        public ForgetPasswordResponse GetCustomerByEmail(string email) => Result<ForgetPasswordResponse>(ResetPassword("Customer", email), "A new password has been mailed", "Email not found");

        /// <summary>
        /// Names are compared case-insensitively, but the cell number must match exactly. On no
        /// match, a message-only response is returned instead of null.
        /// </summary>
        public ForgetEmailResponse GetEmailByCustomerName(ForgetEmailRequest request) => Query<ForgetEmailResponse>("SELECT Email, 1 AS IsSuccess FROM Customer WHERE lower(FirstName) = lower(@p0) AND lower(LastName) = lower(@p1) AND CellNumber = @p2", request.FirstName, request.LastName, request.CellNumber).FirstOrDefault() ?? new ForgetEmailResponse { Message = "Customer not found" };

        /// <summary>
        /// The search text is wrapped in % so it matches anywhere in any of the four columns. An
        /// empty search matches all non-null values.
        /// </summary>
        public ListCustomerResponse GetAllCustomerBySearch(string searchText) => new ListCustomerResponse { Customers = Query<CustomerResponse>("SELECT *" + CustomerSearch, "%" + searchText + "%") };

        /// <summary>
        /// FullName is first and last name joined with a space.
        /// </summary>
        public ListCustomerFullNameAndIDResponse GetAllCustomerShortDetailBySearch(string searchText) => new ListCustomerFullNameAndIDResponse { Customers = Query<CustomerFullNameAndIDResponse>("SELECT CustomerID, FirstName || ' ' || LastName AS FullName" + CustomerSearch, "%" + searchText + "%") };
    }
}

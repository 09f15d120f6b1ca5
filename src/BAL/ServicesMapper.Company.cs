/*
 * Reads and saves companies and their Compor records through the shared DataAccess helpers. Each
 * save reloads and returns the stored row, and the password operations turn a helper's true or
 * false into a response with a success or failure message.
 */
using MOW.BAL.ServiceClass;
using static MOW.BAL.DataAccess;

namespace MOW.BAL
{
    public partial class ServicesMapper
    {
        public CompanyResponse GetCompanyByID(long companyID) => ByID<CompanyResponse>("Company", companyID);

        public ComporResponse GetComporByID(long comporID) => ByID<ComporResponse>("Compor", comporID);

        /// <summary>
        /// The password is not among the copied columns; it is passed through Hash and supplied as
        /// an extra Password value. The id Save returns is used to reload the row.
        /// </summary>
        public CompanyResponse SaveCompany(CompanyRequest company) => GetCompanyByID(Save("Company", company.CompanyID, company, "Name,Email,Phone,Address", "Password", Hash(company.Password)));

        /// <summary>
        /// Same pattern as SaveCompany: listed columns are copied, and the hashed password is added
        /// separately.
        /// </summary>
        public ComporResponse SaveCompor(ComporRequest compor) => GetComporByID(Save("Compor", compor.ComporID, compor, "CompanyID,FirstName,LastName,Email,CellNumber", "Password", Hash(compor.Password)));

        /// <summary>
        /// Returns every Compor row that shares the given compor's email, compared
        /// case-insensitively, with its company name. The LEFT JOIN keeps rows with no matching
        /// company, and their CompanyName is null.
        /// </summary>
        public ListComporAccountDetailResponse GetComporAccountDetails(long comporID) => new ListComporAccountDetailResponse { AccountDetails = Query<ComporAccountDetailResponse>("SELECT c.ComporID, c.CompanyID, m.Name AS CompanyName, c.Email FROM Compor c LEFT JOIN Company m ON m.CompanyID = c.CompanyID WHERE lower(c.Email) = (SELECT lower(Email) FROM Compor WHERE ComporID = @p0)", comporID) };

        public ChangeComporPasswordResponse ChangeComporPassword(ChangeComporPasswordRequest request) => Result<ChangeComporPasswordResponse>(ChangePassword("Compor", request.ComporID, request.OldPassword, request.NewPassword), "Password changed", "Old password is incorrect");

        /// <summary>
        /// The message says a password was mailed, but it only reflects the true or false result of
        /// ResetPassword on the Compor table.
        /// </summary>
        public ForgetComporPasswordResponse GetComporByEmail(string email) => Result<ForgetComporPasswordResponse>(ResetPassword("Compor", email), "A new password has been mailed", "Email not found");
    }
}

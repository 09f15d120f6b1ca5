/*
 * Prefix-searches customers by first name, last name or email and returns their full names,
 * optionally leaving out blacklisted customers.
 */
using System.Collections.Generic;
using System.Linq;
using MOW.BAL.ServiceClass;
using static MOW.BAL.DataAccess;

namespace MOW.BAL
{
    public class CustomerEntity
    {
        /// <summary>
        /// A searchText of "jo" becomes "jo%"; a null searchText becomes "%" and matches every row.
        /// When excludeBlackListed is false the first test passes for all rows.
        /// </summary>
        public List<string> GetCustomerSearchText(string searchText, bool excludeBlackListed) => Query<CustomerFullNameAndIDResponse>("SELECT FirstName || ' ' || LastName AS FullName FROM Customer WHERE (FirstName LIKE @p0 OR LastName LIKE @p0 OR Email LIKE @p0) AND (@p1 = 0 OR IsBlackListed = 0)", searchText + "%", excludeBlackListed).Select(c => c.FullName).ToList();
    }
}

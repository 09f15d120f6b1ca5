/*
 * Saves a customer's push token and device type, replacing a stored row on a key conflict, and
 * hands the same object back unchanged.
 */
using MOW.BAL.ServiceClass;
using static MOW.BAL.DataAccess;

namespace MOW.BAL
{
    public class FCMTokenEntity
    {
        public FCMTokenMapper AddUpdateToken(FCMTokenMapper token)
        {
            Execute("INSERT OR REPLACE INTO FCMToken VALUES (@p0, @p1, @p2)", token.CustomerID, token.Token, token.DeviceType);
            return token;
        }
    }
}

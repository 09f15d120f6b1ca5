/*
 * Deletes a customer's stored card profile, first at the remote payment gateway and then, only
 * after the gateway reports success, from the local AuthorizedPaymentProfile table. PaymentGateway
 * sends an anonymous request object as JSON, and Answer turns the parsed reply into a Response.
 */
using System.Configuration;
using System.Net;
using System.Web.Script.Serialization;
using MOW.BAL.ServiceClass;
using static MOW.BAL.DataAccess;

namespace MOW.BAL
{
    public class AuthorizedPaymentProfileEntity
    {
        /// <summary>
        /// Built anew from app settings on each read; the anonymous property names become the JSON
        /// field names.
        /// </summary>
        internal static object Merchant => new { name = ConfigurationManager.AppSettings["PaymentGatewayLoginID"], transactionKey = ConfigurationManager.AppSettings["PaymentGatewayTransactionKey"] };

        /// <summary>
        /// Posts the JSON and returns the reply parsed into nested dictionaries and arrays; network
        /// or HTTP errors surface as a WebException.
        /// </summary>
        internal static dynamic PaymentGateway(object request)
        {
            var serializer = new JavaScriptSerializer();
            using (var client = new WebClient())
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                return serializer.DeserializeObject(client.UploadString(ConfigurationManager.AppSettings["PaymentGatewayUrl"], serializer.Serialize(request)));
            }
        }

        internal static Response Answer(dynamic answer, Response response)
        {
            // Success only when resultCode is exactly "Ok"; the first message text is kept
            // whatever the outcome.
            response.IsSuccess = answer["messages"]["resultCode"] == "Ok";
            response.Message = answer["messages"]["message"][0]["text"];
            return response;
        }

        public Response Delete(long authorizedPaymentProfileID, long customerID)
        {
            // Shared tail so both lookups and the delete match the row only when it belongs to the
            // given customer.
            const string profile = " FROM AuthorizedPaymentProfile WHERE AuthorizedPaymentProfileID = @p0 AND CustomerID = @p1";
            var customerProfileID = Scalar<string>("SELECT CustomerProfileID" + profile, authorizedPaymentProfileID, customerID);
            if (customerProfileID == null)
            {
                return new Response { Message = "Payment profile not found" };
            }
            var response = Answer(PaymentGateway(new { deleteCustomerPaymentProfileRequest = new { merchantAuthentication = Merchant, customerProfileId = customerProfileID, customerPaymentProfileId = Scalar<string>("SELECT PaymentProfileID" + profile, authorizedPaymentProfileID, customerID) } }), new Response());
            // A gateway failure leaves the local row in place, so both sides stay in step.
            if (response.IsSuccess)
            {
                Execute("DELETE" + profile, authorizedPaymentProfileID, customerID);
            }
            return response;
        }
    }
}

/*
 * Answers payment lookups and stores new card profiles. The list methods each wrap a single Query
 * result in a response object. CreatePaymentProfile first looks for a gateway customer profile
 * already stored for the customer. Without one, it asks the payment gateway to create a customer
 * profile that holds the card. With one, it adds a payment profile to that profile.
 * AuthorizedPaymentProfileEntity.Answer merges the gateway reply into a prefilled response, and a
 * row is inserted only when that response reports success.
 */
using MOW.BAL.ServiceClass;
using static MOW.BAL.DataAccess;

namespace MOW.BAL
{
    public partial class ServicesMapper
    {
        public ListCardTypeResponse GetAllCardType() => new ListCardTypeResponse { CardTypes = Query<CardTypeResponse>("SELECT * FROM CardType") };

        public ListPaymentMethodResponse GetAllPaymentMethodForCustomer() => new ListPaymentMethodResponse { PaymentMethods = Query<PaymentMethodResponse>("SELECT * FROM PaymentMethod WHERE ForCustomer = 1") };

        public ListPaymentMethodResponse GetAllPaymentMethodForCompany() => new ListPaymentMethodResponse { PaymentMethods = Query<PaymentMethodResponse>("SELECT * FROM PaymentMethod WHERE ForCompany = 1") };

        public ListAuthorizePaymentResponse GetAllPaymentProfileByCustomerID(long customerID) => new ListAuthorizePaymentResponse { PaymentProfiles = Query<AuthorizePaymentResponse>("SELECT * FROM AuthorizedPaymentProfile WHERE CustomerID = @p0", customerID) };

        public AuthorizePaymentResponse CreatePaymentProfile(AuthorizePaymentRequest request)
        {
            var payment = new { creditCard = new { cardNumber = request.CardNumber, expirationDate = request.ExpirationDate, cardCode = request.CardCode } };
            var customerProfileID = Scalar<string>("SELECT CustomerProfileID FROM AuthorizedPaymentProfile WHERE CustomerID = @p0", request.CustomerID);
            var answer = customerProfileID == null
                ? AuthorizedPaymentProfileEntity.PaymentGateway(new { createCustomerProfileRequest = new { merchantAuthentication = AuthorizedPaymentProfileEntity.Merchant, profile = new { merchantCustomerId = request.CustomerID.ToString(), paymentProfiles = new { payment } } } })
                : AuthorizedPaymentProfileEntity.PaymentGateway(new { createCustomerPaymentProfileRequest = new { merchantAuthentication = AuthorizedPaymentProfileEntity.Merchant, customerProfileId = customerProfileID, paymentProfile = new { payment } } });
            // The stored and returned card number is masked, so 4111111111111111 becomes XXXX1111.
            // A card number shorter than four characters makes Substring throw before the gateway
            // reply is read.
            var response = (AuthorizePaymentResponse)AuthorizedPaymentProfileEntity.Answer(answer, new AuthorizePaymentResponse { CustomerID = request.CustomerID, CardNumber = "XXXX" + request.CardNumber.Substring(request.CardNumber.Length - 4), CardTypeID = request.CardTypeID, ExpirationDate = request.ExpirationDate });
            if (response.IsSuccess)
            {
                // A newly created customer profile reports its payment profile IDs as the list
                // customerPaymentProfileIdList, and the first entry is taken. An addition to an
                // existing profile reports a single customerPaymentProfileId.
                string paymentProfileID = customerProfileID == null ? answer["customerPaymentProfileIdList"][0] : answer["customerPaymentProfileId"];
                // The row keeps only the masked number, never the full number or card code. It
                // takes the gateway's new customerProfileId when none was stored before.
                response.AuthorizedPaymentProfileID = Insert("INSERT INTO AuthorizedPaymentProfile VALUES (NULL, @p0, @p1, @p2, @p3, @p4, @p5)", request.CustomerID, customerProfileID ?? answer["customerProfileId"], paymentProfileID, response.CardNumber, request.CardTypeID, request.ExpirationDate);
            }
            return response;
        }
    }
}

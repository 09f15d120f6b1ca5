/*
 * Shapes for card types, payment methods, stored card profiles and card deletion.
 */
using System.Collections.Generic;

namespace MOW.BAL.ServiceClass
{
    public class CardTypeResponse
    {
        public long CardTypeID { get; set; }
        public string Name { get; set; }
    }
    public class ListCardTypeResponse
    {
        public List<CardTypeResponse> CardTypes { get; set; }
    }
    public class PaymentMethodResponse
    {
        public long PaymentMethodID { get; set; }
        public string Name { get; set; }
    }
    public class ListPaymentMethodResponse
    {
        public List<PaymentMethodResponse> PaymentMethods { get; set; }
    }
    /// <summary>
    /// Raw card details with the owning CustomerID and CardTypeID.
    /// </summary>
    public class AuthorizePaymentRequest
    {
        public long CustomerID { get; set; }
        public string CardNumber { get; set; }
        public string ExpirationDate { get; set; }
        public string CardCode { get; set; }
        public long CardTypeID { get; set; }
    }
    /// <summary>
    /// Pairs a profile ID and card fields with the inherited IsSuccess and Message.
    /// </summary>
    public class AuthorizePaymentResponse : Response
    {
        public long AuthorizedPaymentProfileID { get; set; }
        public long CustomerID { get; set; }
        public string CardNumber { get; set; }
        public long CardTypeID { get; set; }
        public string ExpirationDate { get; set; }
    }
    public class ListAuthorizePaymentResponse
    {
        public List<AuthorizePaymentResponse> PaymentProfiles { get; set; }
    }
    /// <summary>
    /// Carries the two IDs that AuthorizedPaymentProfileEntity.Delete takes; the profile is removed
    /// only when both match one row.
    /// </summary>
    public class DeleteCreditCardRequest
    {
        public long AuthorizedPaymentProfileID { get; set; }
        public long CustomerID { get; set; }
    }
}

/*
 * Shapes for placing equipment orders, listing order history and detail, cancelling, and reading
 * an order's billing. The request and history classes serve as bases, so company orders and
 * detailed views add fields without repeating the shared ones.
 */
using System;
using System.Collections.Generic;

namespace MOW.BAL.ServiceClass
{
    /// <summary>
    /// Links customer, operator, occupant, locations, device type and payment by long IDs, plus the
    /// date span and a promo code.
    /// </summary>
    public class EquipmentOrderRequest
    {
        public long CustomerID { get; set; }
        public long OperatorID { get; set; }
        public long OccupantID { get; set; }
        public long LocationID { get; set; }
        public long PickupLocationID { get; set; }
        public long DeviceTypeID { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public string PromoCode { get; set; }
        public long AuthorizedPaymentProfileID { get; set; }
        public long PaymentMethodID { get; set; }
    }
    /// <summary>
    /// Adds the company and the Compor account placing the order.
    /// </summary>
    public class CompEquipmentOrderRequest : EquipmentOrderRequest
    {
        public long CompanyID { get; set; }
        public long ComporID { get; set; }
    }
    /// <summary>
    /// Returns a list of order IDs, so one request can report several orders, with a single
    /// TotalAmount.
    /// </summary>
    public class EquipmentOrderResponse : Response
    {
        public List<long> OrderIDs { get; set; }
        public decimal TotalAmount { get; set; }
    }
    public class OrderHistory
    {
        public long OrderID { get; set; }
        public string DeviceTypeName { get; set; }
        public string LocationName { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public decimal TotalAmount { get; set; }
        public string Status { get; set; }
    }
    public class ListOrderHistory
    {
        public List<OrderHistory> Orders { get; set; }
    }
    /// <summary>
    /// Same shape as ListOrderHistory; the two differ only by type name.
    /// </summary>
    public class ListGetAllActiveOrderMapper
    {
        public List<OrderHistory> Orders { get; set; }
    }
    /// <summary>
    /// Extends OrderHistory with the people, pickup point, inventory number and price parts.
    /// </summary>
    public class ProductDetailMapper : OrderHistory
    {
        public long CustomerID { get; set; }
        public string OperatorName { get; set; }
        public string OccupantName { get; set; }
        public string PickupLocationName { get; set; }
        public string InventoryNumber { get; set; }
        public decimal RentalPrice { get; set; }
        public decimal DeliveryFee { get; set; }
        public decimal Discount { get; set; }
        public int BonusDays { get; set; }
    }
    /// <summary>
    /// The CustomerID travels with the OrderID.
    /// </summary>
    public class CancelOrderModel
    {
        public long OrderID { get; set; }
        public long CustomerID { get; set; }
    }
    /// <summary>
    /// Sets the IsBounceBack flag on one order.
    /// </summary>
    public class UpdateBounceBackRequest
    {
        public long OrderID { get; set; }
        public bool IsBounceBack { get; set; }
    }
    public class GetOrderBillingProfileRequest
    {
        public long OrderID { get; set; }
    }
    /// <summary>
    /// The price parts of one order over its Days, all in decimal.
    /// </summary>
    public class GetOrderBillingProfileResponse
    {
        public long OrderID { get; set; }
        public int Days { get; set; }
        public decimal RentalPrice { get; set; }
        public decimal DeliveryFee { get; set; }
        public decimal Discount { get; set; }
        public decimal TotalAmount { get; set; }
    }
    /// <summary>
    /// Pairs an order with an inventory item.
    /// </summary>
    public class AddDeviceTypeInventoryID
    {
        public long OrderID { get; set; }
        public long InventoryID { get; set; }
    }
}

/*
 * Creates, prices, lists and cancels equipment orders. SaveOrderList validates every order first,
 * using the opening-hours, availability and price checks from the other parts. It inserts rows
 * only if all orders pass, adding delivery fee and promo discount to each price. The history and
 * detail queries share one joined SELECT with the WHERE clause appended.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MOW.BAL.ServiceClass;
using static MOW.BAL.DataAccess;

namespace MOW.BAL
{
    public partial class ServicesMapper
    {
        /// <summary>
        /// Ends in "WHERE " so callers append their condition. LEFT JOINs keep orders whose device,
        /// location, operator, occupant, pickup point or inventory is missing, with those names
        /// null.
        /// </summary>
        private const string OrderDetail = "SELECT o.*, d.Name AS DeviceTypeName, l.Name AS LocationName, p.FirstName || ' ' || p.LastName AS OperatorName, c.FirstName || ' ' || c.LastName AS OccupantName, k.Name AS PickupLocationName, i.InventoryNumber FROM EquipmentOrder o LEFT JOIN DeviceType d ON d.DeviceTypeID = o.DeviceTypeID LEFT JOIN Location l ON l.LocationID = o.LocationID LEFT JOIN Operator p ON p.OperatorID = o.OperatorID LEFT JOIN Occupant c ON c.OccupantID = o.OccupantID LEFT JOIN PickupLocation k ON k.PickupLocationID = o.PickupLocationID LEFT JOIN Inventory i ON i.InventoryID = o.InventoryID WHERE ";

        /// <summary>
        /// Prices the order by its dates, so a partial day is billed as a whole day.
        /// </summary>
        private BillingProfileResponse OrderPrice(EquipmentOrderRequest order) => GetRentalPrice(new RentalPriceRequest { LocationID = order.LocationID, DeviceTypeID = order.DeviceTypeID, Days = RentalDays(order.StartDate, order.EndDate) });

        public EquipmentOrderResponse SaveOrderList(List<EquipmentOrderRequest> orders)
        {
            // Prices are computed once here and reused by index in both loops.
            var prices = orders.Select(OrderPrice).ToList();
            for (int i = 0; i < orders.Count; i++)
            {
                var order = orders[i];
                var time = ValidateOrderTime(new ValidateOrderTime { LocationID = order.LocationID, StartDate = order.StartDate, EndDate = order.EndDate });
                // Checks run in order per order: time, then availability, then price. The first
                // failing order ends the call before any row is saved.
                var message = !time.IsValid ? time.Message
                    : !RentalAvaibility(new RentalAvaibilityRequest { LocationID = order.LocationID, DeviceTypeID = order.DeviceTypeID, StartDate = order.StartDate, EndDate = order.EndDate }).IsAvailable ? "Device not available"
                    : prices[i] == null ? "No rental price for this device" : null;
                if (message != null)
                {
                    return new EquipmentOrderResponse { Message = message };
                }
            }
            var response = new EquipmentOrderResponse { IsSuccess = true, Message = "Order saved", OrderIDs = new List<long>() };
            for (int i = 0; i < orders.Count; i++)
            {
                var order = orders[i];
                var rentalPrice = prices[i].TotalPrice;
                var deliveryFee = GetDeliveryFeeByLocationModel((int)order.LocationID);
                var promotion = GetPromotionDetailByLocationIDNCode(new PromoCodeRequest { LocationID = order.LocationID, PromoCode = order.PromoCode });
                // The discount applies to the rental price only. For example, rental 100, fee 20
                // and 10% off give a discount of 10 and a total of 110.
                var discount = promotion.IsSuccess ? rentalPrice * promotion.DiscountPercent / 100 : 0;
                var totalAmount = rentalPrice + deliveryFee - discount;
                // Company orders carry their CompanyID and ComporID. Plain orders take the values
                // of a fresh CompEquipmentOrderRequest instead.
                var company = order as CompEquipmentOrderRequest ?? new CompEquipmentOrderRequest();
                // Listed columns come from the request. Computed amounts, status "Active" and the
                // creation time are supplied as extra values.
                response.OrderIDs.Add(Save("EquipmentOrder", 0, order, "CustomerID,OperatorID,OccupantID,LocationID,PickupLocationID,DeviceTypeID,AuthorizedPaymentProfileID,PaymentMethodID,StartDate,EndDate,PromoCode", "CompanyID,ComporID,RentalPrice,DeliveryFee,Discount,TotalAmount,Status,CreatedDate", company.CompanyID, company.ComporID, rentalPrice, deliveryFee, discount, totalAmount, "Active", DateTime.Now));
                // Adds up the totals of all saved orders.
                response.TotalAmount += totalAmount;
            }
            return response;
        }

        public EquipmentOrderResponse SaveOrder(EquipmentOrderRequest request) => SaveOrderList(new List<EquipmentOrderRequest> { request });

        public EquipmentOrderResponse SaveCompanyOrder(CompEquipmentOrderRequest request) => SaveOrderList(new List<EquipmentOrderRequest> { request });

        /// <summary>
        /// Returns a count, not a yes/no value. Every status except Cancelled counts.
        /// </summary>
        public long CheckIsCustomerSecondOrder(long customerID) => Scalar<long>("SELECT COUNT(*) FROM EquipmentOrder WHERE CustomerID = @p0 AND Status <> 'Cancelled'", customerID);

        public void UpdateBounceBack(UpdateBounceBackRequest request) => Execute("UPDATE EquipmentOrder SET IsBounceBack = @p0 WHERE OrderID = @p1", request.IsBounceBack, request.OrderID);

        public GetOrderBillingProfileResponse GetOrderBillingProfile(GetOrderBillingProfileRequest request)
        {
            var order = GetOrderDetailsById(request.OrderID);
            // Days are derived again from the stored start and end dates. A missing order gives
            // null.
            return order == null ? null : new GetOrderBillingProfileResponse { OrderID = order.OrderID, Days = RentalDays(order.StartDate, order.EndDate), RentalPrice = order.RentalPrice, DeliveryFee = order.DeliveryFee, Discount = order.Discount, TotalAmount = order.TotalAmount };
        }

        /// <summary>
        /// Succeeds only when an order row was updated.
        /// </summary>
        public Response AddDeviceInventoryID(AddDeviceTypeInventoryID request) => Result<Response>(Execute("UPDATE EquipmentOrder SET InventoryID = @p0 WHERE OrderID = @p1", request.InventoryID, request.OrderID) > 0, "Inventory assigned", "Order not found");

        public ListOrderHistory GetCustomerOrderHistory(long customerID) => new ListOrderHistory { Orders = Query<OrderHistory>(OrderDetail + "o.CustomerID = @p0 ORDER BY o.OrderID DESC", customerID) };

        public ListOrderHistory GetCompanyOrderHistoryById(int companyID) => new ListOrderHistory { Orders = Query<OrderHistory>(OrderDetail + "o.CompanyID = @p0 ORDER BY o.OrderID DESC", companyID) };

        /// <summary>
        /// Active orders whose end time has not passed.
        /// </summary>
        public ListGetAllActiveOrderMapper GetAllActiveOrderByCustomerID(long customerID) => new ListGetAllActiveOrderMapper { Orders = Query<OrderHistory>(OrderDetail + "o.CustomerID = @p0 AND o.Status = 'Active' AND o.EndDate >= @p1", customerID, DateTime.Now) };

        public ProductDetailMapper GetOrderDetailsById(long orderID) => Query<ProductDetailMapper>(OrderDetail + "o.OrderID = @p0", orderID).FirstOrDefault();

        public string CancelOrderByOrderId(CancelOrderModel model)
        {
            // Finds the order only if it belongs to the given customer and is still active.
            var order = Query<OrderHistory>("SELECT * FROM EquipmentOrder WHERE OrderID = @p0 AND CustomerID = @p1 AND Status = 'Active'", model.OrderID, model.CustomerID).FirstOrDefault();
            if (order == null)
            {
                return "Order not found";
            }
            // Orders that have already started cannot be cancelled. The start instant itself
            // counts as started.
            if (order.StartDate <= DateTime.Now)
            {
                return "Order has already started";
            }
            Execute("UPDATE EquipmentOrder SET Status = 'Cancelled' WHERE OrderID = @p0", model.OrderID);
            return "Order cancelled";
        }
    }
}

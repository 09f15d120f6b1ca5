/*
 * Request and response shapes for rental availability, inventory, accessories, prices, order
 * models and promo codes. Most requests are keyed by a LocationID and DeviceTypeID pair. Each List
 * class wraps a collection so that it is returned as a named field.
 */
using System;
using System.Collections.Generic;

namespace MOW.BAL.ServiceClass
{
    /// <summary>
    /// Asks about one device type at one location over a StartDate to EndDate span.
    /// </summary>
    public class RentalAvaibilityRequest
    {
        public long LocationID { get; set; }
        public long DeviceTypeID { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }
    /// <summary>
    /// Carries a yes/no answer together with a count.
    /// </summary>
    public class RentalAvaibilityResponse
    {
        public bool IsAvailable { get; set; }
        public int AvailableCount { get; set; }
    }
    /// <summary>
    /// One location with several device types in a single request.
    /// </summary>
    public class DeviceStyleByIDsRequest
    {
        public long LocationID { get; set; }
        public List<long> DeviceTypeIDs { get; set; }
    }
    public class InventoryResponse
    {
        public long InventoryID { get; set; }
        public long DeviceTypeID { get; set; }
        public long LocationID { get; set; }
        public string Style { get; set; }
        public string InventoryNumber { get; set; }
    }
    public class ListInventoryResponse
    {
        public List<InventoryResponse> Inventories { get; set; }
    }
    public class AccessoryResponse
    {
        public long AccessoryID { get; set; }
        public long DeviceTypeID { get; set; }
        public string Name { get; set; }
        public decimal Price { get; set; }
    }
    public class ListAccessoryResponse
    {
        public List<AccessoryResponse> Accessories { get; set; }
    }
    public class AccessoryTypeRequest
    {
        public long LocationID { get; set; }
        public long DeviceTypeID { get; set; }
    }
    /// <summary>
    /// Asks for a price for a rental that is Days long, at one location and device type.
    /// </summary>
    public class RentalPriceRequest
    {
        public long LocationID { get; set; }
        public long DeviceTypeID { get; set; }
        public int Days { get; set; }
    }
    public class RentalListRequest
    {
        public long LocationID { get; set; }
        public long DeviceTypeID { get; set; }
    }
    /// <summary>
    /// A price row per location, device type and rental length in Days; amounts are decimal, so
    /// money is not rounded through floating point.
    /// </summary>
    public class BillingProfileResponse
    {
        public long BillingProfileID { get; set; }
        public long LocationID { get; set; }
        public long DeviceTypeID { get; set; }
        public int Days { get; set; }
        public decimal Price { get; set; }
        public decimal ExtensionDayPrice { get; set; }
        public int BonusDays { get; set; }
        public decimal TotalPrice { get; set; }
    }
    public class ListRentalRates
    {
        public List<BillingProfileResponse> Rates { get; set; }
    }
    /// <summary>
    /// The same date span as the availability request, plus BonusDays.
    /// </summary>
    public class EquipmentOrderModelRequest
    {
        public long LocationID { get; set; }
        public long DeviceTypeID { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public int BonusDays { get; set; }
    }
    public class PromoCodeRequest
    {
        public long LocationID { get; set; }
        public string PromoCode { get; set; }
    }
    /// <summary>
    /// Inherits IsSuccess and Message, so a promo lookup reports failure the same way as other
    /// results.
    /// </summary>
    public class PromoCodeResponse : Response
    {
        public long PromotionID { get; set; }
        public decimal DiscountPercent { get; set; }
    }
}

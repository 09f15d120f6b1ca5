/*
 * Prices rentals from the BillingProfile rows for a location and device type, read in ascending
 * Days order. GetRentalPrice picks a tier and extends it by the day, and the extension-day, bonus
 * and ApplyBonus methods build on that lookup or on the same profile list. The pricing methods
 * change TotalPrice on the returned profile object. Promotion lookup is separate and returns a
 * message-only response when no code matches.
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
        /// Rounds a partial day up and never returns less than 1. For example, 26 hours gives 1.08
        /// days, which becomes 2; an end at or before the start gives 1.
        /// </summary>
        private static int RentalDays(DateTime startDate, DateTime endDate) => Math.Max(1, (int)Math.Ceiling((endDate - startDate).TotalDays));

        /// <summary>
        /// Price is also returned as TotalPrice, so a profile that needs no extension already
        /// carries its full price. Callers depend on the ORDER BY Days for their First and Last
        /// tier choices.
        /// </summary>
        private static List<BillingProfileResponse> BillingProfiles(long locationID, long deviceTypeID) => Query<BillingProfileResponse>("SELECT *, Price AS TotalPrice FROM BillingProfile WHERE LocationID = @p0 AND DeviceTypeID = @p1 ORDER BY Days", locationID, deviceTypeID);

        public BillingProfileResponse GetRentalPrice(RentalPriceRequest request)
        {
            var profiles = BillingProfiles(request.LocationID, request.DeviceTypeID);
            // Takes the longest tier that does not exceed the requested days. When the request is
            // shorter than every tier, it falls back to the shortest tier at that tier's full
            // price.
            var profile = profiles.LastOrDefault(p => p.Days <= request.Days) ?? profiles.FirstOrDefault();
            // The tier can only be shorter than the request when it came from the first lookup, so
            // only that case is extended. With tiers of 1 and 7 days and 10 requested, the 7-day
            // tier is used and TotalPrice = Price + 3 × ExtensionDayPrice.
            if (profile != null && request.Days > profile.Days)
            {
                profile.TotalPrice = profile.Price + (request.Days - profile.Days) * profile.ExtensionDayPrice;
            }
            return profile;
        }

        public List<BillingProfileResponse> GetRentalPriceList(RentalPriceRequest request) => BillingProfiles(request.LocationID, request.DeviceTypeID);

        public ListRentalRates GetRentalRatesByDeviceID(RentalListRequest request) => new ListRentalRates { Rates = BillingProfiles(request.LocationID, request.DeviceTypeID) };

        public BillingProfileResponse GetExtensionDayBillingProfileInfo(RentalPriceRequest request)
        {
            var profile = GetRentalPrice(request);
            if (profile != null)
            {
                // Replaces the tiered total with a flat per-day charge for the whole request,
                // using the extension rate of the tier GetRentalPrice chose.
                profile.TotalPrice = request.Days * profile.ExtensionDayPrice;
            }
            return profile;
        }

        /// <summary>
        /// Chooses the longest bonus-bearing tier whose Days fits the request, and returns null
        /// when none fits.
        /// </summary>
        public BillingProfileResponse GetBonusDayBillingProfileInfo(RentalPriceRequest request) => GetBonusDayBillingProfileInfoList(request).LastOrDefault(p => p.Days <= request.Days);

        public List<BillingProfileResponse> GetBonusDayBillingProfileInfoList(RentalPriceRequest request) => BillingProfiles(request.LocationID, request.DeviceTypeID).Where(p => p.BonusDays > 0).ToList();

        public EquipmentOrderModelRequest ApplyBonus(EquipmentOrderModelRequest model)
        {
            // Rental length comes from the order dates through RentalDays, so a partial day counts
            // as a full one.
            var bonus = GetBonusDayBillingProfileInfo(new RentalPriceRequest { LocationID = model.LocationID, DeviceTypeID = model.DeviceTypeID, Days = RentalDays(model.StartDate, model.EndDate) });
            model.BonusDays = bonus == null ? 0 : bonus.BonusDays;
            // The end date moves forward by the bonus days. When no bonus tier applies, it moves
            // by 0.
            model.EndDate = model.EndDate.AddDays(model.BonusDays);
            return model;
        }

        public PromoCodeResponse GetPromotionDetailByLocationIDNCode(PromoCodeRequest request)
        {
            // The code matches case-insensitively. A promotion with no LocationID applies at every
            // location, and its start and end dates both count as valid. IsSuccess is set to 1 by
            // the query itself.
            var promotion = Query<PromoCodeResponse>("SELECT PromotionID, DiscountPercent, 1 AS IsSuccess FROM Promotion WHERE lower(PromoCode) = lower(@p0) AND (LocationID IS NULL OR LocationID = @p1) AND StartDate <= @p2 AND EndDate >= @p2", request.PromoCode, request.LocationID, DateTime.Now).FirstOrDefault();
            return promotion ?? new PromoCodeResponse { Message = "Invalid promo code" };
        }
    }
}

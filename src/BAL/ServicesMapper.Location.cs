/*
 * Serves location reference data (states, destinations, device types, pickup points, templates)
 * and time rules for orders. It includes the opening-hours check and the same-day cutoff check.
 * Times of day are compared as "HH:mm" strings. ValidateOrderTime is also called during order
 * saving to reject bad periods before pricing.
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
        /// Used by two methods that map the same device rows into different response types.
        /// </summary>
        private const string LocationDevices = "SELECT d.* FROM DeviceType d JOIN LocationDeviceType l ON l.DeviceTypeID = d.DeviceTypeID WHERE l.LocationID = @p0";
        /// <summary>
        /// A fragment appended to a select list to read one column of the location and device-type
        /// link row.
        /// </summary>
        private const string LocationDeviceType = " FROM LocationDeviceType WHERE LocationID = @p0 AND DeviceTypeID = @p1";

        public ListStateResponse GetAllState() => new ListStateResponse { States = Query<StateResponse>("SELECT * FROM State") };

        public ListLocationResponse GetAllDestiantion() => new ListLocationResponse { Locations = Query<LocationResponse>("SELECT * FROM Location WHERE LocationType = 'Destination'") };

        public ListLocationResponse GetAllTypeDestiantion() => new ListLocationResponse { Locations = Query<LocationResponse>("SELECT * FROM Location") };

        public LocationResponse GetLocationByID(int locationID) => ByID<LocationResponse>("Location", locationID);

        /// <summary>
        /// Only returns pickup locations that have at least one pickup instruction for the
        /// requested device type.
        /// </summary>
        public ListCustomerPickupLocationResponse GetCustomerPickupLocationByDestination(long destinationID, long deviceTypeID) => new ListCustomerPickupLocationResponse { PickupLocations = Query<CustomerPickupLocationResponse>("SELECT p.* FROM PickupLocation p WHERE p.LocationID = @p0 AND EXISTS (SELECT 1 FROM PickupInstruction i WHERE i.PickupLocationID = p.PickupLocationID AND i.DeviceTypeID = @p1)", destinationID, deviceTypeID) };

        public ListRestricatedDeviceResponse GetDeviceByLocationID(int locationID) => new ListRestricatedDeviceResponse { Devices = Query<RestricatedDeviceResponse>(LocationDevices, locationID) };

        public ListDeviceTypeResponse GetRestrictedDeviceDetailByLocationID(int locationID) => new ListDeviceTypeResponse { DeviceTypes = Query<DeviceTypeResponse>(LocationDevices, locationID) };

        public DeviceTypeResponse GetDeviceTypeByID(long deviceTypeID) => ByID<DeviceTypeResponse>("DeviceType", deviceTypeID);

        public ListDeviceTypeResponse GetAllDeviceType() => new ListDeviceTypeResponse { DeviceTypes = Query<DeviceTypeResponse>("SELECT * FROM DeviceType") };

        public ListDevicePropertyOptionResponse GetDevicePropertyOptionsBy(long devicePropertyID) => new ListDevicePropertyOptionResponse { Options = Query<DevicePropertyOptionResponse>("SELECT * FROM DevicePropertyOption WHERE DevicePropertyID = @p0", devicePropertyID) };

        public ListDevicePropertyOptionResponse GetDevicePropertyOptions() => new ListDevicePropertyOptionResponse { Options = Query<DevicePropertyOptionResponse>("SELECT * FROM DevicePropertyOption") };

        /// <summary>
        /// Zero-padded 24-hour "HH:mm" strings sort the same way as the times they show, so an
        /// ordinal compare works. For example, "09:30" falls within "08:00"–"17:00". Both ends are
        /// inclusive. If either hour is missing, the location counts as always open.
        /// </summary>
        private static bool IsOpen(LocationResponse location, DateTime time)
        {
            var timeOfDay = time.ToString("HH:mm");
            return string.IsNullOrEmpty(location.OpenTime) || string.IsNullOrEmpty(location.CloseTime) || (string.CompareOrdinal(timeOfDay, location.OpenTime) >= 0 && string.CompareOrdinal(timeOfDay, location.CloseTime) <= 0);
        }

        public ValidateOrderTime ValidateOrderTime(ValidateOrderTime validateOrderTime)
        {
            // An unknown location becomes an empty LocationResponse with no hours, so the hours
            // check passes.
            var location = ByID<LocationResponse>("Location", validateOrderTime.LocationID) ?? new LocationResponse();
            // Checks run in order and report only the first failure. The start and end are each
            // checked against opening hours, but the time between them is not.
            validateOrderTime.Message = validateOrderTime.StartDate < DateTime.Now ? "Start time is in the past"
                : validateOrderTime.EndDate <= validateOrderTime.StartDate ? "End time must be after start time"
                : !IsOpen(location, validateOrderTime.StartDate) || !IsOpen(location, validateOrderTime.EndDate) ? "The location is closed at that time" : null;
            // Validity is taken from the message, so every failure branch must set one.
            validateOrderTime.IsValid = validateOrderTime.Message == null;
            return validateOrderTime;
        }

        /// <summary>
        /// Mutates and returns the same objects it was given.
        /// </summary>
        public List<ValidateOrderTime> ValidateOrderListTime(List<ValidateOrderTime> validateOrderListTime) => validateOrderListTime.Select(ValidateOrderTime).ToList();

        public SameDayReservationResponse GetSameDayReservationByDayDeviceIdAndLocationId(SameDayReservationRequest request)
        {
            // Reads the cutoff from the location and device-type link. It is null when there is no
            // link row or no cutoff.
            var cutOffTime = Scalar<string>("SELECT SameDayCutOffTime" + LocationDeviceType, request.LocationID, request.DeviceTypeID);
            var isToday = request.Day.Date == DateTime.Today;
            // Future days are always available and past days never are. Today is available while
            // the current "HH:mm" is strictly before the cutoff, or always when there is no
            // cutoff. With a cutoff of "14:00", 13:59 is available and 14:00 is not.
            return new SameDayReservationResponse { CutOffTime = cutOffTime, IsAvailable = request.Day.Date > DateTime.Today || (isToday && (string.IsNullOrEmpty(cutOffTime) || string.CompareOrdinal(DateTime.Now.ToString("HH:mm"), cutOffTime) < 0)) };
        }

        public decimal GetDeliveryFeeByLocationModel(int locationID) => Scalar<decimal>("SELECT DeliveryFee FROM Location WHERE LocationID = @p0", locationID);

        public EquipmentReturnTimeResponse GetEquipmentReturnTimeByDeviceIdAndLocationId(EquipmentReturnTimeRequest request) => new EquipmentReturnTimeResponse { ReturnTime = Scalar<string>("SELECT ReturnTime" + LocationDeviceType, request.LocationID, request.DeviceTypeID) };

        /// <summary>
        /// Returns the first matching instruction, or null.
        /// </summary>
        private static PickupInstructionResponse PickupInstruction(PickupInstructionRequest request, long pickupLocationID) => Query<PickupInstructionResponse>("SELECT * FROM PickupInstruction WHERE LocationID = @p0 AND DeviceTypeID = @p1 AND PickupLocationID = @p2", request.LocationID, request.DeviceTypeID, pickupLocationID).FirstOrDefault();

        /// <summary>
        /// Asks for the instruction row stored with PickupLocationID 0, as opposed to one for a
        /// specific pickup location.
        /// </summary>
        public PickupInstructionResponse GetPickupInstructionByLocationandDeviceTypeId(PickupInstructionRequest request) => PickupInstruction(request, 0);

        public PickupInstructionResponse GetPickupInstructionDetailByDeviceLocationAndPickupLocation(PickupInstructionRequest request) => PickupInstruction(request, request.PickupLocationID);

        /// <summary>
        /// Returns null when the location and device type have no terms template.
        /// </summary>
        public ReceiptTemplateResponse GetDeviceTermNCondition(ReceiptTemplateRequest request) => Query<ReceiptTemplateResponse>("SELECT * FROM ReceiptTemplate WHERE TemplateType = 'TermNCondition' AND LocationID = @p0 AND DeviceTypeID = @p1", request.LocationID, request.DeviceTypeID).FirstOrDefault();

        public ReceiptTemplateResponse GetRewardPolicy() => Query<ReceiptTemplateResponse>("SELECT * FROM ReceiptTemplate WHERE TemplateType = 'RewardPolicy'").FirstOrDefault();
    }
}

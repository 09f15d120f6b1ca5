/*
 * Shapes for states, settings, locations, pickup points, device types and their options, and the
 * checks and texts tied to a location and device type. MOWSettingResponse, DefineOperatorOccupant
 * and AppConfigurationMapper are filled by the setting readers; the rest are plain data holders.
 */
using System;
using System.Collections.Generic;

namespace MOW.BAL.ServiceClass
{
    public class StateResponse
    {
        public long StateID { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
    }
    public class ListStateResponse
    {
        public List<StateResponse> States { get; set; }
    }
    /// <summary>
    /// One name/value row. MOWSettingMapper fills it from MOWSetting and AppConfigurationEntity
    /// from AppConfiguration, matching columns by name.
    /// </summary>
    public class MOWSettingResponse
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }
    /// <summary>
    /// Filled from the OperatorDefinition and OccupantDefinition settings; either is null when its
    /// setting is absent.
    /// </summary>
    public class DefineOperatorOccupant
    {
        public string OperatorDefinition { get; set; }
        public string OccupantDefinition { get; set; }
    }
    public class AppConfigurationMapper
    {
        /// <summary>
        /// Every AppConfiguration row, with no ordering imposed by the query.
        /// </summary>
        public List<MOWSettingResponse> Configurations { get; set; }
    }
    /// <summary>
    /// Opening and closing times are kept as strings, so their format is set wherever they are
    /// written and parsed; DeliveryFee is decimal.
    /// </summary>
    public class LocationResponse
    {
        public long LocationID { get; set; }
        public string Name { get; set; }
        public string LocationType { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public long StateID { get; set; }
        public decimal DeliveryFee { get; set; }
        public string OpenTime { get; set; }
        public string CloseTime { get; set; }
    }
    public class ListLocationResponse
    {
        public List<LocationResponse> Locations { get; set; }
    }
    /// <summary>
    /// Property names start lower-case, unlike the other classes; code that matches names exactly
    /// must use this casing.
    /// </summary>
    public class CustomerPickupLocationRequest
    {
        public long destinationID { get; set; }
        public long deviceTypeID { get; set; }
    }
    public class CustomerPickupLocationResponse
    {
        public long PickupLocationID { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
    }
    public class ListCustomerPickupLocationResponse
    {
        public List<CustomerPickupLocationResponse> PickupLocations { get; set; }
    }
    public class RestricatedDeviceResponse
    {
        public long DeviceTypeID { get; set; }
        public string Name { get; set; }
    }
    public class ListRestricatedDeviceResponse
    {
        public List<RestricatedDeviceResponse> Devices { get; set; }
    }
    /// <summary>
    /// Reuses DeviceTypeID and Name from RestricatedDeviceResponse and adds Description and
    /// ImageUrl.
    /// </summary>
    public class DeviceTypeResponse : RestricatedDeviceResponse
    {
        public string Description { get; set; }
        public string ImageUrl { get; set; }
    }
    public class ListDeviceTypeResponse
    {
        public List<DeviceTypeResponse> DeviceTypes { get; set; }
    }
    /// <summary>
    /// Each option points to its property through DevicePropertyID.
    /// </summary>
    public class DevicePropertyOptionResponse
    {
        public long DevicePropertyOptionID { get; set; }
        public long DevicePropertyID { get; set; }
        public string Name { get; set; }
    }
    public class ListDevicePropertyOptionResponse
    {
        public List<DevicePropertyOptionResponse> Options { get; set; }
    }
    /// <summary>
    /// Holds both the inputs (location and date span) and the outcome (IsValid, Message) in one
    /// object.
    /// </summary>
    public class ValidateOrderTime
    {
        public long LocationID { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public bool IsValid { get; set; }
        public string Message { get; set; }
    }
    public class SameDayReservationRequest
    {
        public DateTime Day { get; set; }
        public long DeviceTypeID { get; set; }
        public long LocationID { get; set; }
    }
    /// <summary>
    /// CutOffTime is text, not a DateTime.
    /// </summary>
    public class SameDayReservationResponse
    {
        public bool IsAvailable { get; set; }
        public string CutOffTime { get; set; }
    }
    public class EquipmentReturnTimeRequest
    {
        public long DeviceTypeID { get; set; }
        public long LocationID { get; set; }
    }
    /// <summary>
    /// The return time is likewise text.
    /// </summary>
    public class EquipmentReturnTimeResponse
    {
        public string ReturnTime { get; set; }
    }
    public class PickupInstructionRequest
    {
        public long LocationID { get; set; }
        public long DeviceTypeID { get; set; }
        public long PickupLocationID { get; set; }
    }
    /// <summary>
    /// Echoes the three request keys alongside the Instruction text.
    /// </summary>
    public class PickupInstructionResponse
    {
        public long LocationID { get; set; }
        public long DeviceTypeID { get; set; }
        public long PickupLocationID { get; set; }
        public string Instruction { get; set; }
    }
    public class ReceiptTemplateRequest
    {
        public long LocationID { get; set; }
        public long DeviceTypeID { get; set; }
    }
    /// <summary>
    /// Pairs a TemplateType with its Content text.
    /// </summary>
    public class ReceiptTemplateResponse
    {
        public string TemplateType { get; set; }
        public string Content { get; set; }
    }
}

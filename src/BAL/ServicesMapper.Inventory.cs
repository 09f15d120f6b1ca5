/*
 * Answers inventory questions for a location: how many units of a device type are free in a
 * period, which units exist, and which accessories are allowed. Availability subtracts overlapping
 * active orders from the unit count.
 */
using System.Linq;
using MOW.BAL.ServiceClass;
using static MOW.BAL.DataAccess;

namespace MOW.BAL
{
    public partial class ServicesMapper
    {
        public RentalAvaibilityResponse RentalAvaibility(RentalAvaibilityRequest request)
        {
            // A unit is busy when an active order starts before the requested end (@p3) and ends
            // after the requested start (@p2). Orders that only touch the boundaries do not count.
            // With 3 units and 1 overlapping order, AvailableCount is 2. The count can go below
            // zero, which still reads as unavailable.
            var count = Scalar<int>("SELECT (SELECT COUNT(*) FROM Inventory WHERE DeviceTypeID = @p0 AND LocationID = @p1) - (SELECT COUNT(*) FROM EquipmentOrder WHERE DeviceTypeID = @p0 AND LocationID = @p1 AND Status = 'Active' AND StartDate < @p3 AND EndDate > @p2)", request.DeviceTypeID, request.LocationID, request.StartDate, request.EndDate);
            return new RentalAvaibilityResponse { AvailableCount = count, IsAvailable = count > 0 };
        }

        /// <summary>
        /// Runs one query per requested device type and joins the results in request order.
        /// </summary>
        public ListInventoryResponse GetDeviceStyleByIDs(DeviceStyleByIDsRequest request) => new ListInventoryResponse { Inventories = request.DeviceTypeIDs.SelectMany(id => Query<InventoryResponse>("SELECT * FROM Inventory WHERE LocationID = @p0 AND DeviceTypeID = @p1", request.LocationID, id)).ToList() };

        public InventoryResponse GetInventoryBYID(int inventoryID) => ByID<InventoryResponse>("Inventory", inventoryID);

        /// <summary>
        /// The self-join returns every unit that shares the given unit's device type, style and
        /// location, including the unit itself. A NULL Style never equals anything in SQL, so that
        /// case returns no rows.
        /// </summary>
        public ListInventoryResponse GetInventoryDetailByInventoryID(int inventoryID) => new ListInventoryResponse { Inventories = Query<InventoryResponse>("SELECT i.* FROM Inventory i JOIN Inventory s ON s.DeviceTypeID = i.DeviceTypeID AND s.Style = i.Style AND s.LocationID = i.LocationID WHERE s.InventoryID = @p0", inventoryID) };

        /// <summary>
        /// Leaves DeviceTypeID unset on the request passed to the device-type variant, whose filter
        /// treats 0 as every device type.
        /// </summary>
        public ListAccessoryResponse GetRestrictedAccessoryByLocationID(int locationID) => GetRestrictedAccessoryByDeviceTypeID(new AccessoryTypeRequest { LocationID = locationID });

        /// <summary>
        /// Only accessories linked to the location through LocationAccessory are returned. The IN
        /// (0, …) test lets a DeviceTypeID of 0 match all accessories, while any other value
        /// matches only that type.
        /// </summary>
        public ListAccessoryResponse GetRestrictedAccessoryByDeviceTypeID(AccessoryTypeRequest request) => new ListAccessoryResponse { Accessories = Query<AccessoryResponse>("SELECT a.* FROM Accessory a JOIN LocationAccessory l ON l.AccessoryID = a.AccessoryID WHERE l.LocationID = @p0 AND @p1 IN (0, a.DeviceTypeID)", request.LocationID, request.DeviceTypeID) };
    }
}

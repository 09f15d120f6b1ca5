/*
 * Sends SMS messages through an HTTP gateway whose URL and key come from app settings, and sends
 * order emails. It also handles push-notification state, training-video versions and operator
 * attestations, GPS tracking authorization, and return photos. SMSNotification selects due
 * reminders, flags them, then texts them, and the email helpers look up recipients through
 * EquipmentOrder foreign keys.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using MOW.BAL.ServiceClass;
using static MOW.BAL.DataAccess;

namespace MOW.BAL
{
    public partial class ServicesMapper
    {
        private const string DueReminder = " Status = 'Active' AND IsSMSSent = 0 AND EndDate > @p0 AND EndDate <= @p1";

        public string SendSms(ClickatellRequest request)
        {
            // Returns a message string instead of calling the gateway when there is no number.
            if (string.IsNullOrEmpty(request.To))
            {
                return "Cell number is required";
            }
            using (var client = new WebClient())
            {
                try
                {
                    // Each value is URL-escaped, and null content is sent as empty. The return
                    // value is the gateway's raw response body.
                    return client.DownloadString(ConfigurationManager.AppSettings["ClickatellUrl"] + "?apiKey=" + Uri.EscapeDataString(ConfigurationManager.AppSettings["ClickatellApiKey"]) + "&to=" + Uri.EscapeDataString(request.To) + "&content=" + Uri.EscapeDataString(request.Content ?? ""));
                }
                catch (WebException e) when (e.Response != null)
                {
                    return new StreamReader(e.Response.GetResponseStream()).ReadToEnd();
                }
            }
        }

        public void SMSNotification()
        {
            var now = DateTime.Now;
            // The messages are loaded before the flag update, because afterward the IsSMSSent = 0
            // filter would match nothing. The text is built inside SQL.
            var messages = Query<ClickatellRequest>("SELECT c.CellNumber AS \"To\", 'Your rental #' || o.OrderID || ' ends at ' || o.EndDate AS Content FROM EquipmentOrder o JOIN Customer c ON c.CustomerID = o.CustomerID WHERE" + DueReminder, now, now.AddHours(24));
            // The flag is set before any message is sent, so a message whose send fails is not
            // picked up again by a later run.
            Execute("UPDATE EquipmentOrder SET IsSMSSent = 1 WHERE" + DueReminder, now, now.AddHours(24));
            messages.ForEach(m => SendSms(m));
        }

        /// <summary>
        /// The table name is also used to build the foreign-key column, for example "Customer"
        /// joins on o.CustomerID. Returns null when the order or linked row has no email.
        /// </summary>
        private static string OrderEmail(string table, long orderID) => Scalar<string>("SELECT t.Email FROM " + table + " t JOIN EquipmentOrder o ON o." + table + "ID = t." + table + "ID WHERE o.OrderID = @p0", orderID);

        private void SendOrderMail(long orderID, params string[] tables)
        {
            var order = GetOrderDetailsById(orderID);
            // The order is loaded once and checked inside the filter, so a missing order sends
            // nothing. A table with no email is skipped.
            foreach (var email in tables.Select(t => OrderEmail(t, orderID)).Where(e => order != null && e != null))
            {
                // Dates use the short "g" date-time format and the total shows two decimals.
                SendMail(email, "Order #" + orderID + " confirmation", string.Format("{0} at {1}, {2}, from {3:g} to {4:g}, total {5:0.00}", order.DeviceTypeName, order.LocationName, order.PickupLocationName, order.StartDate, order.EndDate, order.TotalAmount));
            }
        }

        public void OrderNotificationModel(OrderNotificationModel model) => SendOrderMail(model.OrderID, "Customer");

        /// <summary>
        /// Mails both the compor and the company linked to the order, each only when an email is
        /// found.
        /// </summary>
        public void CompOrderNotificationModel(CompOrderNotificationModel model) => SendOrderMail(model.OrderID, "Compor", "Company");

        public string ForwardExtendOrderURLToCompor(ComporExtendURLRequest request)
        {
            var email = OrderEmail("Compor", request.OrderID);
            if (email == null)
            {
                return "Order has no compor";
            }
            // The order id is appended directly to the configured URL.
            SendMail(email, "Extend order #" + request.OrderID, ConfigurationManager.AppSettings["ExtendOrderUrl"] + request.OrderID);
            return "Extend order link sent to " + email;
        }

        /// <summary>
        /// Newest first, with the higher id first when creation dates tie. Rows are scoped to the
        /// customer id that CallerCustomerID returns.
        /// </summary>
        public PushNotificationMapper GetAllPushNotificationList() => new PushNotificationMapper { Notifications = Query<PushNotificationResponse>("SELECT * FROM PushNotification WHERE CustomerID = @p0 ORDER BY CreatedDate DESC, PushNotificationID DESC", CallerCustomerID()) };

        public Response NotificationMarkAsRead()
        {
            // Marks every notification of that customer as read, and reports success even when no
            // row changed.
            Execute("UPDATE PushNotification SET IsRead = 1 WHERE CustomerID = @p0", CallerCustomerID());
            return new Response { IsSuccess = true };
        }

        /// <summary>
        /// Runs one query per request. IsNewVersion is true when the stored version is greater than
        /// the version the caller sent.
        /// </summary>
        public List<VideoVersioningMapper.DeviceTrainingAndVideoResponse> GetDeviceTrainingVideoAndDataList(List<VideoVersioningMapper.DeviceTrainingAndVideoRequest> requests) => requests.SelectMany(r => Query<VideoVersioningMapper.DeviceTrainingAndVideoResponse>("SELECT *, Version > @p1 AS IsNewVersion FROM TrainingVideo WHERE DeviceTypeID = @p0", r.DeviceTypeID, r.Version)).ToList();

        /// <summary>
        /// Finds the operator's highest OrderID and returns the training video for that order's
        /// device type, with the order's location. Returns null if the operator has no orders.
        /// </summary>
        public VideoVersioningMapper.DeviceTrainingAndVideoResponse GetDeviceTrainingVideoAndDataForOperator(string operatorGuid) => Query<VideoVersioningMapper.DeviceTrainingAndVideoResponse>("SELECT v.*, o.LocationID FROM EquipmentOrder o JOIN TrainingVideo v ON v.DeviceTypeID = o.DeviceTypeID WHERE o.OrderID = (SELECT MAX(e.OrderID) FROM EquipmentOrder e JOIN Operator p ON p.OperatorID = e.OperatorID WHERE p.OperatorGuid = @p0)", operatorGuid).FirstOrDefault();

        /// <summary>
        /// Inserts by position: OperatorID, device type, location, version, then the current time.
        /// An unknown GUID inserts nothing and returns false.
        /// </summary>
        public bool UpdateDeviceTrainingVideoAndData(VideoVersioningMapper.UpdateAttestationRequest request) => Execute("INSERT INTO OperatorAttestation SELECT OperatorID, @p1, @p2, @p3, @p4 FROM Operator WHERE OperatorGuid = @p0", request.OperatorGuid, request.DeviceTypeID, request.LocationID, request.Version, DateTime.Now) > 0;

        public string ReSendAttestation(ResendAttestationMapper model)
        {
            // The message is the configured attestation URL followed by the operator's GUID,
            // addressed to the operator's cell number.
            var message = Query<ClickatellRequest>("SELECT p.CellNumber AS \"To\", 'Please complete your training: ' || @p1 || p.OperatorGuid AS Content FROM EquipmentOrder o JOIN Operator p ON p.OperatorID = o.OperatorID WHERE o.OrderID = @p0", model.OrderID, ConfigurationManager.AppSettings["AttestationUrl"]).FirstOrDefault();
            if (message == null)
            {
                return "Order not found";
            }
            SendSms(message);
            return "Attestation sent";
        }

        public GPSTrackMapper.GPSTrackingAUTHResponse CheckOrderById(GPSTrackMapper.GPSTrackingAUTHRequest request)
        {
            // IsAuthorized is worked out in SQL: the order must be active and not yet ended. The
            // LEFT JOIN keeps orders with no assigned inventory.
            var response = Query<GPSTrackMapper.GPSTrackingAUTHResponse>("SELECT o.OrderID, i.InventoryNumber, o.EndDate, o.Status = 'Active' AND o.EndDate >= @p1 AS IsAuthorized FROM EquipmentOrder o LEFT JOIN Inventory i ON i.InventoryID = o.InventoryID WHERE o.OrderID = @p0", request.OrderID, DateTime.Now).FirstOrDefault();
            if (response == null)
            {
                return new GPSTrackMapper.GPSTrackingAUTHResponse { OrderID = request.OrderID, Message = "Order not found" };
            }
            // Reached only when the order exists.
            response.Message = response.IsAuthorized ? "Order is active" : "Order is not active";
            return response;
        }

        public GPSTrackMapper.GPSTrackingAUTHResponse CheckDeviceTrackAUTH(GPSTrackMapper.GPSTrackingAUTHRequest request)
        {
            var response = CheckOrderById(request);
            // The authorization check runs only for orders already authorized by date and status.
            // The given cell number must then match the customer's or the operator's number, or
            // authorization is withdrawn.
            if (response.IsAuthorized && Scalar<long>("SELECT COUNT(*) FROM EquipmentOrder o LEFT JOIN Customer c ON c.CustomerID = o.CustomerID LEFT JOIN Operator p ON p.OperatorID = o.OperatorID WHERE o.OrderID = @p0 AND @p1 IN (c.CellNumber, p.CellNumber)", request.OrderID, request.CellNumber) == 0)
            {
                response.IsAuthorized = false;
                response.Message = "Not authorized";
            }
            return response;
        }

        public Response ImageUploadedForReturnedDevice(ReturnRenatalMapper model)
        {
            // The order must exist before anything is written to disk.
            if (GetOrderDetailsById(model.OrderID) == null)
            {
                return new Response { Message = "Order not found" };
            }
            byte[] image;
            try
            {
                // Null is treated as empty, which decodes to zero bytes and still writes an empty
                // file.
                image = Convert.FromBase64String(model.ImageBase64 ?? "");
            }
            catch (FormatException)
            {
                return new Response { Message = "Invalid image" };
            }
            // CreateDirectory makes the folder if needed and returns it. The file is named after
            // the order id, so a later upload overwrites the earlier one.
            var path = Path.Combine(Directory.CreateDirectory(ConfigurationManager.AppSettings["ReturnImageFolder"]).FullName, model.OrderID + ".jpg");
            File.WriteAllBytes(path, image);
            // The full file path is stored on the order, which is what CheckForReturnDeviceImage
            // tests for.
            Execute("UPDATE EquipmentOrder SET ReturnImage = @p0 WHERE OrderID = @p1", path, model.OrderID);
            return new Response { IsSuccess = true, Message = "Image uploaded" };
        }

        public bool CheckForReturnDeviceImage(long orderID) => Scalar<long>("SELECT COUNT(*) FROM EquipmentOrder WHERE OrderID = @p0 AND ReturnImage IS NOT NULL", orderID) > 0;
    }
}

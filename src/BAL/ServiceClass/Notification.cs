/*
 * Shapes for order notifications, text messages, push notification lists, training video versions,
 * GPS tracking sign-in, attestation resend and rental return. VideoVersioningMapper and
 * GPSTrackMapper hold no data themselves. They only group nested classes, which outside code names
 * as VideoVersioningMapper.DeviceTrainingAndVideoRequest and so on.
 */
using System;
using System.Collections.Generic;

namespace MOW.BAL.ServiceClass
{
    /// <summary>
    /// This class and the next two carry only an OrderID.
    /// </summary>
    public class OrderNotificationModel
    {
        public long OrderID { get; set; }
    }
    public class CompOrderNotificationModel
    {
        public long OrderID { get; set; }
    }
    public class ComporExtendURLRequest
    {
        public long OrderID { get; set; }
    }
    /// <summary>
    /// A recipient and message body; GenerateOTP fills To with the cell number and Content with the
    /// code text.
    /// </summary>
    public class ClickatellRequest
    {
        public string To { get; set; }
        public string Content { get; set; }
    }
    /// <summary>
    /// GetBadgeCount counts rows of the PushNotification table with IsRead = 0 for its badge
    /// number.
    /// </summary>
    public class PushNotificationResponse
    {
        public long PushNotificationID { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }
        public bool IsRead { get; set; }
        public DateTime CreatedDate { get; set; }
    }
    public class PushNotificationMapper
    {
        public List<PushNotificationResponse> Notifications { get; set; }
    }
    public class VideoVersioningMapper
    {
        public class DeviceTrainingAndVideoRequest
        {
            public long DeviceTypeID { get; set; }
            public int Version { get; set; }
        }
        /// <summary>
        /// The response echoes the request's DeviceTypeID and Version and adds the location, media
        /// and an IsNewVersion flag.
        /// </summary>
        public class DeviceTrainingAndVideoResponse
        {
            public long DeviceTypeID { get; set; }
            public long LocationID { get; set; }
            public int Version { get; set; }
            public string VideoUrl { get; set; }
            public string TrainingData { get; set; }
            public bool IsNewVersion { get; set; }
        }
        public class UpdateAttestationRequest
        {
            public string OperatorGuid { get; set; }
            public long DeviceTypeID { get; set; }
            public long LocationID { get; set; }
            public int Version { get; set; }
        }
    }
    public class GPSTrackMapper
    {
        public class GPSTrackingAUTHRequest
        {
            public long OrderID { get; set; }
            public string CellNumber { get; set; }
        }
        /// <summary>
        /// EndDate is nullable, so it can be absent.
        /// </summary>
        public class GPSTrackingAUTHResponse
        {
            public bool IsAuthorized { get; set; }
            public string Message { get; set; }
            public long OrderID { get; set; }
            public string InventoryNumber { get; set; }
            public DateTime? EndDate { get; set; }
        }
    }
    public class ResendAttestationMapper
    {
        public long OrderID { get; set; }
    }
    /// <summary>
    /// Pairs an order with an image carried as a string.
    /// </summary>
    public class ReturnRenatalMapper
    {
        public long OrderID { get; set; }
        public string ImageBase64 { get; set; }
    }
}

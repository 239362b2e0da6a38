namespace LorraVex.Cloud.InTemp
{
    // Values of the account and logger settings that the cloud sends; the JSON converters beside
    // Account map them to and from the server's codes.

    public enum DeviceFamily { CX400, CX450, CX500, CX600, CX700, MX400 }

    public enum ConnectionAction { Continue, Restart, Stop }

    public enum SeenIncrementAction { Day, Week, Month, TwelveHour, Hour }

    public enum AlarmTripAction { Consecutive, Cumulative }

    public enum StartLoggingOption { AfterElapsedTime, ButtonPush, Now, OnButtonPushDelay, OnDateTime, OnInterval }

    public enum DailyChecksAction { Never, OnceDaily, TwiceDaily }

    public enum MeasurementType { Temperature, RH, Battery }

    public enum ShipmentStatus { Unknown, Cancelled, Planned, Released, Delivered, PartiallyDelivered, Configured, PartiallyConfigured }
}

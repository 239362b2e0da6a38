namespace LorraVex.Utilities
{
    /// <summary>
    /// Sensor ids (SID) as the loggers report them; each is the hex number in its name.
    /// </summary>
    public static class Constants
    {
        public const byte SENSOR21 = 0x21;
        public const byte SENSOR22 = 0x22;
        public const byte SENSOR23 = 0x23;
        public const byte SENSOR25 = 0x25;
        public const byte SENSOR26 = 0x26;
        public const byte SENSOR27 = 0x27;
        public const byte SENSOR29 = 0x29;
        public const byte SENSOR2F = 0x2F;
        public const byte SENSOR32 = 0x32;
        public const byte SENSOR35 = 0x35;
        public const byte SENSOR36 = 0x36;
    }
}

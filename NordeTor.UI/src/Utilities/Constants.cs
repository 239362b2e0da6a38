/*
 * The ids are held as strings, so a match against them is by exact text: a padded or hex form of
 * the same number would not match.
 */
namespace NordeTor.UI.Utilities
{
    /// <summary>
    /// Product ids (PID) of the logger models as the devices report them: the decimal form of the
    /// model number, e.g. 0x2301 is "8961". The names follow LorraVex UtilityMethods.ModelNameFromNumber.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Each value is a plain decimal string with no prefix or leading zeros.
        /// </summary>
        public const string MX100PID = "9476";
        public const string MX1101PID = "9218";
        public const string MX1102PID = "9219";
        public const string MX1104PID = "4356";
        public const string MX1105PID = "4357";
        public const string MX2001PID = "9222";
        public const string MX2201PID = "8705";
        public const string MX2202PID = "8706";
        public const string MX2203PID = "8707";
        public const string MX2204PID = "8708";
        public const string MX2301PID = "8961";
        public const string MX2302PID = "8962";
        public const string MX2303PID = "8963";
        public const string MX2304PID = "8964";
        public const string MX2305PID = "8965";
        public const string MX2306PID = "8966";
        public const string MX2307PID = "8967";
        public const string MX2501PID = "9472";
        /// <summary>
        /// MX2800 has two ids, 10240 and 10241 (0x2800 and 0x2801), so a check for that model has
        /// to accept either one.
        /// </summary>
        public const string MX2800PID1 = "10240";
        public const string MX2800PID2 = "10241";
        public const string MXGatewayPID = "20481";
        public const string CX402PID = "9233";
        public const string CX403PID = "9235";
        public const string CX405PID = "9239";
        public const string CX450PID = "9238";
        public const string CX502PID = "9474";
        public const string CX503PID = "9475";
        public const string CX602PID = "9730";
        public const string CX603PID = "9731";
        public const string CX702PID = "9986";
        public const string CX703PID = "9987";
    }
}

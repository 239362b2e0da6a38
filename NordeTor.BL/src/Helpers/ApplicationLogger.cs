/*
 * Logging helpers over the logger taken from NorsaFen.Current in the static constructor. The
 * static overloads prefix entries with "NordeTor => Method (): ". The extension overloads,
 * callable on any object, add the object's runtime type name, as in "NordeTor => Type.Method(): ".
 * CallerMemberName fills in the method name at each call site. The error variants also write a
 * stack trace at Verbose level.
 */
using LorraVex;
using LorraVex.Logs;
using System.Runtime.CompilerServices;

namespace NordeTor.BL.Helpers
{
    /// <summary>
    /// Static logging front that prefixes entries with "NordeTor =&gt;" and the calling member.
    /// </summary>
    public static class ApplicationLogger
    {
        #region Private Fields

        private static ILogger _logger;

        #endregion Private Fields

        #region Constructor

        static ApplicationLogger()
        {
            // The logger is read once, when the class is first used, and is not fetched again.
            _logger = NorsaFen.Current.Logger;
        }

        #endregion Constructor

        #region Implemented Methods

        /// <summary>
        /// Contains All Logs
        /// </summary>
        public static void _LogInfo(string log, [CallerMemberName] string methodName = "")
        {
            // Example output: "NordeTor => Build (): text".
            _logger.Information("NordeTor => " + methodName + " (): " + log);
        }

        /// <summary>
        /// Unlike the extension overload, this writes the stack trace at Verbose level even when it
        /// is empty.
        /// </summary>
        public static void _LogError(string log, string stackTrace = "", [CallerMemberName] string methodName = "")
        {
            _logger.Error("NordeTor => " + methodName + " (): " + log);
            _logger.Verbose(stackTrace);
        }

        /// <summary>
        /// Useful for Extension Methods
        /// </summary>
        public static void _LogInfo(this object callerType, string log, [CallerMemberName] string methodName = "")
        {
            // GetType gives the runtime type, so a derived class logs under its own name. Calling
            // this on a null reference throws NullReferenceException here.
            var callerTypeName = callerType.GetType().Name;
            var fomattedLog = GetFormattedLogString(log, callerTypeName, methodName);
            _logger.Information(fomattedLog);
        }

        /// <summary>
        /// Example output: "NordeTor =&gt; InternetFailurePolicy.Run(): text". An empty stack trace
        /// is skipped.
        /// </summary>
        public static void _LogError(this object callerType, string log, string stackTrace = "", [CallerMemberName] string methodName = "")
        {
            var callerTypeName = callerType.GetType().Name;
            var fomattedLog = GetFormattedLogString(log, callerTypeName, methodName);
            _logger.Error(fomattedLog);

            if (string.IsNullOrEmpty(stackTrace))
                return;

            _logger.Verbose(stackTrace);
        }

        #endregion Implemented Methods

        #region Private Methods

        /// <summary>
        /// Both extension overloads use this format, e.g. log "x" from type "A" in method "B" gives
        /// "NordeTor =&gt; A.B(): x".
        /// </summary>
        private static string GetFormattedLogString(string log, string callerTypeName, string methodName)
        {
            return "NordeTor => " + callerTypeName + "." + methodName + "(): " + log;
        }

        #endregion Private Methods
    }
}

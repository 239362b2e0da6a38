using LorraVex.Devices.States;

namespace LorraVex.Devices
{
    /// <summary>
    /// Check box status implementation
    /// </summary>
    public class CheckBoxStatus : ICheckBoxStatus
    {
        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="ICheckBoxStatus"/> is daily check enabled.
        /// </summary>
        /// <value><c>true</c> if is daily check enabled; otherwise, <c>false</c>.</value>
        public bool IsDailyCheckEnabled { get; internal set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="ICheckBoxStatus"/> is first check completed.
        /// </summary>
        /// <value><c>true</c> if is first check completed; otherwise, <c>false</c>.</value>
        public bool IsFirstCheckCompleted { get; internal set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="ICheckBoxStatus"/> is second check completed.
        /// </summary>
        /// <value><c>true</c> if is second check completed; otherwise, <c>false</c>.</value>
        public bool IsSecondCheckCompleted { get; internal set; }

        /// <summary>
        /// Gets or sets the check function.
        /// </summary>
        /// <value>The check function.</value>
        public ChkBoxCheckFunction CheckFunction { get; internal set; }

        /// <summary>
        /// Gets or sets the seconds to midnight.
        /// </summary>
        /// <value>The seconds to midnight.</value>
        public uint SecondsToMidnight { get; internal set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="LorraVex.Devices.CheckBoxStatus"/> can perform check.
        /// this flag indicates, if loggerr is eligible for done check
        /// it does not check for first or second check completed
        /// it just tells that first and second  check is not due and can start check
        /// it is used to take care of day wrap around in case logger is connected.
        /// </summary>
        /// <value><c>true</c> if can perform check; otherwise, <c>false</c>.</value>
        public bool CanPerformCheck { get; internal set; }
    }
}

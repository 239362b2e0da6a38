using LorraVex.Devices;

namespace LorraVex.Common
{
    /// <summary>
    /// Base class for device operations
    /// </summary>
    public  class Operation
    {
        /// <summary>
        /// Current/Ongoing/Active Device 
        /// </summary>
        protected Device _onsetDevice;

        public Operation()
        { }

        /// <summary>
        /// Static, so every Operation and subclass instance shares the same lock object.
        /// </summary>
        internal static object _operationLock = new object();
    }
}

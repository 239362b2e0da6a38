/*
 * A message carrying one IsViewMode flag, which is set only through the constructor.
 */
namespace NordeTor.BL.Messages
{
    public class ConfigurationViewModeChangedMessage : NordeTorMessage
    {
        public bool IsViewMode { get; private set; }

        public ConfigurationViewModeChangedMessage(bool isViewMode)
        {
            IsViewMode = isViewMode;
        }
    }
}

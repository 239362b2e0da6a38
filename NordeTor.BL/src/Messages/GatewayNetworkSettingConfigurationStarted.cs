using System;

namespace NordeTor.BL.Messages
{
    /// <summary>
    /// Announces that a gateway network configuration has started, with the id of the progress
    /// dialog shown for it.
    /// </summary>
    public class GatewayNetworkSettingConfigurationStarted : NordeTorMessage
    {
        public Guid DialogId { get; private set; }

        public GatewayNetworkSettingConfigurationStarted(Guid dialogId)
        {
            DialogId = dialogId;
        }
    }
}

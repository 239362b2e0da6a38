/*
 * Declares how a Configuration model is added to a group.
 */
namespace NordeTor.UI.ViewModels.BulkConfiguration
{
    using NordeTor.UI.Models.BulkConfiguration;

    public interface IGroupConfiguration
    {
        void AddConfigurationToGroup(Configuration configuration);
    }
}

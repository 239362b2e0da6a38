using System.Collections.Generic;

namespace NordeTor.UI.Services.AnalyticsService
{
    /// <summary>One analytics sink that TelnotroAnalyticService sends each event to.</summary>
    public interface IAnalyticsService
    {
        void Initialize(string apiKey);
        void RecordEvent(string eventName, Dictionary<string, string> parameters);
    }
}

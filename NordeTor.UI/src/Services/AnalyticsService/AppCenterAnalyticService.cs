/*
 * Passes each event and its parameters straight to App Center Analytics; the constructor and
 * Initialize do nothing, so the API key is ignored.
 */
using System.Collections.Generic;
using Microsoft.AppCenter.Analytics;

namespace NordeTor.UI.Services.AnalyticsService
{
    public class AppCenterAnalyticService : IAnalyticsService
    {
        public AppCenterAnalyticService()
        {
        }

        public void Initialize(string apiKey)
        {
        }

        public void RecordEvent(string eventName, Dictionary<string, string> parameters)
        {
            Analytics.TrackEvent(eventName, parameters);
        }
    }
}

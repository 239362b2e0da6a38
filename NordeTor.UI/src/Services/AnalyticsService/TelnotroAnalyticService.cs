/*
 * Sends one analytics event to every registered IAnalyticsService, each with device-derived
 * parameters merged with the caller's values. The constructor resolves platform info from the
 * container and initializes all services with the platform's key before any event is recorded.
 */
using NordeTor.UI.Utilities;
using System.Collections.Generic;
using LightInject;
using NordeTor.BL.Helpers;
using LorraVex.Common;
using LorraVex.Platform;
using NordeTor.BL.Interfaces;

namespace NordeTor.UI.Services.AnalyticsService
{
    public class TelnotroAnalyticService
    {
        private readonly IList<IAnalyticsService> _analyticsServices;
        private readonly LorraVex.Common.INordeTorService _nordeTorService;
        private readonly LorraVex.Platform.IPlatformInfo _platformInfo;
        public TelnotroAnalyticService(IList<IAnalyticsService> analyticsServices)
        {
            _analyticsServices = analyticsServices;
            _nordeTorService = LorraVex.NorsaFen.Current.GetInstance<LorraVex.Common.INordeTorService>();
            _platformInfo = LorraVex.NorsaFen.Current.GetInstance<LorraVex.Platform.IPlatformInfo>();
            Initialize();
        }

        private void Initialize()
        {
            // Android gets the Android key; every other platform gets the iOS key.
            var key = _platformInfo.CurrentPlatform == Platform.Android ? AnalyticsConstants.AndroidFlurryApiKey : AnalyticsConstants.IosFlurryApiKey;
            foreach (var analyticsService in _analyticsServices)
            {
                analyticsService.Initialize(key);
            }
        }

        public void RecordEvent(string eventName, Dictionary<string, string> parameters)
        {
            foreach (var analyticsService in _analyticsServices)
            {
                try
                {
                    // The connected device and its parameters are fetched anew for each service,
                    // so every service receives its own dictionary.
                    var device = Bootstrapper.Container.GetInstance<IDeviceService>().ConnectedDevice;
                    var defaultParameters = AnalyticsHelper.GetEventParameters(device, eventName);
                    foreach (var item in parameters)
                    {
                        // Caller values win: a key already present in the defaults is overwritten,
                        // other keys are added.
                        if (defaultParameters.ContainsKey(item.Key))
                        {
                            defaultParameters[item.Key] = item.Value;
                            continue;
                        }
                        defaultParameters.Add(item.Key, item.Value);
                    }
                    analyticsService.RecordEvent(eventName, defaultParameters);
                }
                catch (System.Exception ex)
                {
                    // A failure for one service is logged as the message and the full exception
                    // text, and the loop goes on to the next service.
                    ApplicationLogger._LogError(this, ex.Message);
                    ApplicationLogger._LogError(this, ex.ToString());
                }
            }
        }
    }
}

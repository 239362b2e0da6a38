/*
 * Keeps configuration upload requests that were not sent and retries them on a timer. The
 * constructor starts a loop that waits the set number of minutes and then calls
 * ProcessFailedRequests. That pass returns early when there is no account or the network check
 * fails. Otherwise it refreshes the token, uploads each queued item, and removes an item by serial
 * number once its upload succeeds. Add drops any earlier entry for the same serial before
 * enqueuing. Commit stores the queue as JSON in Preferences, and the constructor can take an
 * existing queue instead of starting empty.
 */
using NordeTor.BL.Models;
using LorraVex;
using LorraVex.Cloud.Upload.Configuration;
using LorraVex.Logs;
using LorraVex.Platform.Network;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using LorraVex.Cloud;
using LorraVex.Cloud.Services;

namespace NordeTor.UI.Utilities
{
    public class ConfiguraionUploadQueue
    {
        private readonly IConfigurationUploadService _configurationUploadService;
        private Queue<ConfigQueueItem> _configQueue;
        private readonly INetworkService _networkService;
        private readonly IAccountService _accountService;
        private readonly int _timeIntervalInMinutes;
        private readonly ILogger _logger;

        public ConfiguraionUploadQueue(IConfigurationUploadService configurationUploadService, ILogger logger, Queue<ConfigQueueItem> configQueueItems = null,
                                        int timeIntervalInMinutes = 5)
        {
            _configurationUploadService = configurationUploadService;
            _timeIntervalInMinutes = timeIntervalInMinutes;
            _logger = logger;
            _accountService = NorsaFen.Current.CloudManager.HOBOlink;
            _configQueue = configQueueItems == null ?
                new Queue<ConfigQueueItem>() : configQueueItems;

            _networkService = NorsaFen.Current.GetInstance<INetworkService>( string.Empty );
            // Not awaited, so the constructor returns at once while the loop keeps running on its
            // own.
            InitializeLoopAsync();
        }

        private async Task InitializeLoopAsync()
        {
            while (true)
            {
                // With the default of 5 minutes this waits 5 * 60 * 1000 = 300000 ms, so the first
                // retry pass starts only after one full interval.
                await Task.Delay(_timeIntervalInMinutes * 60 * 1000);
                ProcessFailedRequests();
            }
        }

        public void Add(ConfigurationPostRequest item, string modelNumber)
        {
            // Removing first means only the newest request for a serial stays queued.
            if (Exist(item.serial_number))
            {
                RemoveItemFromQueue(item.serial_number);
            }

            _configQueue.Enqueue(new ConfigQueueItem(item, modelNumber));
        }

        public void RemoveItemFromQueue(string deviceSerialNumber)
        {
            // A Queue cannot remove by position, so the items are copied to a list and filtered,
            // and the field is replaced by a new queue built from that list.
            List<ConfigQueueItem> configQueueItems = _configQueue.ToList();
            for (int i = 0; i < configQueueItems.Count; i++)
            {
                if (configQueueItems[i].ConfigurationPostRequest.serial_number.Equals(deviceSerialNumber))
                {
                    configQueueItems.RemoveAt(i);
                }

                _configQueue = new Queue<ConfigQueueItem>(configQueueItems);
            }
        }

        public bool Exist(string serialNumber)
        {
            // Uses ordinal string Equals, so serial matching is case-sensitive; an empty queue
            // gives false.
            return _configQueue.Any(q => q.ConfigurationPostRequest.serial_number.Equals(serialNumber));
        }

        public void Commit()
        {
            // Nothing is persisted until this is called; the whole queue is serialized with
            // Newtonsoft.Json.
            Preferences.ConfigQueueItems = JsonConvert.SerializeObject(_configQueue);
        }

        public async Task ProcessFailedRequests()
        {
            IAccount account = _accountService.Account;

            if (account == null)
                return;

            // If the host is not reachable within 5000 ms, every item stays queued for the next
            // interval.
            if (!await _networkService.IsReachable("https://www.google.com", 5000))
            {
                return;
            }

            if (_configQueue.Count > 0)
            {
                // The token is refreshed once per pass, before any upload, and only when there is
                // something to send.
                await _accountService.RefreshToken();
                _logger.Debug("ConfiguraionUploadQueue.ProcessFailedRequests: processing upload configuration Queue items.");
                // Iterates over a snapshot because RemoveItemFromQueue replaces _configQueue while
                // the loop runs.
                foreach (ConfigQueueItem itemToProcess in _configQueue.ToList())
                {
                    try
                    {
                        // If this throws, the removal below is skipped, the item stays queued for
                        // a later pass, and the loop continues with the next item.
                        await _configurationUploadService.UploadConfiguration(itemToProcess.ConfigurationPostRequest, itemToProcess.ConfigurationPostRequest.serial_number, _accountService);
                        RemoveItemFromQueue(itemToProcess.ConfigurationPostRequest.serial_number);

                    }
                    catch
                    {
                        _logger.Error("ConfiguraionUploadQueue.ProcessFailedRequests: Failed to upload configuration for logger:" + itemToProcess.ConfigurationPostRequest.serial_number);
                    }
                }
            }
        }
    }
}

/*
 * Rebuilds work items from dictionaries read back from disk and adds them to a queue. Each entry's
 * "Type" picks OffloadWorkItem or UploadWorkItem, and entries of any other type are skipped.
 * "Parameters" goes through a JSON round trip into a string-keyed dictionary, and upload items
 * also receive the file, settings and location services. "FailurePolicies" becomes a list of
 * FailurePolicyRule. Items whose Name already appears in the queue are not added.
 */
using Newtonsoft.Json;
using NordeTor.BL.Bulk.WorkItems;
using NordeTor.BL.Interfaces;
using LorraVex.Bulk;
using LorraVex.Bulk.FailurePolicies;
using LorraVex.Bulk.WorkItems;
using LorraVex.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace NordeTor.BL.Services
{
    public class WorkItemFactory : IWorkItemFactory
    {
        private readonly IFileService _fileService;
        private readonly IAppSettings _appSettings;
        private readonly ILocationService _locationService;

        public WorkItemFactory(IFileService fileService, IAppSettings appSettings, ILocationService locationService)
        {
            _fileService = fileService;
            _appSettings = appSettings;
            _locationService = locationService;
        }

        /// <summary>
        /// Serializing and then deserializing turns any object, such as a JObject from an earlier
        /// read, into a Dictionary. With TValue as object, nested values stay Newtonsoft tokens;
        /// e.g. {"A":1} gives "A" mapped to a long 1.
        /// </summary>
        private Dictionary<string, TValue> ConvertToDictionary<TValue>(object obj)
        {
            var jsonObj = JsonConvert.SerializeObject(obj);
            var dict = JsonConvert.DeserializeObject<Dictionary<string, TValue>>(jsonObj);

            return dict;
        }

        /// <summary>
        /// Every entry needs "Type" and "FailurePolicies" keys, or the indexer throws
        /// KeyNotFoundException. "Parameters" is read only for the two known types. The same queue
        /// instance is returned.
        /// </summary>
        public IBulkOperationQueue Build(IBulkOperationQueue queue, IEnumerable<Dictionary<string, object>> deSerializedWorkItemsInfo)
        {
            Dictionary<string, object> parameters;

            var workItems = new List<IWorkItem>();

            foreach (var workItemInfo in deSerializedWorkItemsInfo)
            {
                parameters = new Dictionary<string, object>();

                // The value is an object, so a case matches only when it is a string with exactly
                // that text.
                var type = workItemInfo["Type"];
                // Policies are parsed before the type is checked, so even skipped entries must
                // carry a parseable policy entry.
                var policies = GetFailurePolicies(workItemInfo["FailurePolicies"]);

                switch (type)
                {
                    case "OffloadWorkItem":

                        parameters = ConvertToDictionary<object>(workItemInfo["Parameters"]);

                        var offloadWorkItem = new OffloadWorkItem(parameters);
                        if (policies != null)
                            offloadWorkItem.FailurePolicies = policies;

                        workItems.Add(offloadWorkItem);
                        break;

                    case "UploadWorkItem":
                        parameters = ConvertToDictionary<object>(workItemInfo["Parameters"]);

                        // Services cannot come from the JSON, so they are added after the parse
                        // under the keys UploadWorkItem reads.
                        parameters["FileService"] = _fileService;
                        parameters["AppSettings"] = _appSettings;
                        parameters["LocationService"] = _locationService;

                        var uploadWorkItem = new UploadWorkItem(parameters);
                        if (policies != null)
                            uploadWorkItem.FailurePolicies = policies;

                        workItems.Add(uploadWorkItem);

                        break;

                    default:
                        // Inside the switch, continue moves on to the next entry without adding
                        // anything.
                        continue;
                }
            }

            //Add Items to System Queue
            foreach (var workItem in workItems)
            {
                // An item is skipped when any item already in the queue has the same Name.
                if (!queue.GetAllWorkItems().ToList().Any(x => x.Name == workItem.Name))
                    queue.Add(workItem);
            }

            return queue;
        }

        /// <summary>
        /// Returns the policy's own dictionary together with the types listed under
        /// "ExceptionTypes". Newtonsoft reads those types from type-name strings.
        /// </summary>
        private (Dictionary<string, object>, List<Type>) GetDeserializeFailurePolicyInfo(KeyValuePair<string, object> pair)
        {
            var policyInfo = ConvertToDictionary<object>(pair.Value);

            var exceptionTypes = JsonConvert.DeserializeObject<List<Type>>(policyInfo["ExceptionTypes"].ToString());
            return (policyInfo, exceptionTypes);
        }

        /// <summary>
        /// Null input gives null, so the caller keeps the item's default policies. Each key names a
        /// policy class: the retry and advertisement policies take int parameters, and
        /// InternetFailurePolicy takes object parameters plus the settings. An unknown key still
        /// adds a rule with its exception types but no Policy.
        /// </summary>
        private List<FailurePolicyRule> GetFailurePolicies(object obj)
        {
            if (obj is null)
                return null;

            var dictPolicies = ConvertToDictionary<object>(obj);

            var policiesRules = new List<FailurePolicyRule>();

            foreach (var pair in dictPolicies)
            {
                (Dictionary<string, object> policyInfo, List<Type> exceptionTypes) = GetDeserializeFailurePolicyInfo(pair);

                var policy = new FailurePolicyRule
                {
                    ExceptionTypes = exceptionTypes
                };

                switch (pair.Key)
                {
                    
                    case "RetryFailurePolicy":
                        // "Parameters" must deserialize to a Dictionary of string to int for this
                        // constructor.
                        policy.Policy = new RetryFailurePolicy(JsonConvert.DeserializeObject<Dictionary<string, int>>(policyInfo["Parameters"].ToString()));
                        break;

                    case "WaitingForAdvertisementFailurePolicy":
                        policy.Policy = new WaitingForAdvertisementFailurePolicy(JsonConvert.DeserializeObject<Dictionary<string, int>>(policyInfo["Parameters"].ToString()));
                        break;

                    case "InternetFailurePolicy":
                        // "AppSettings" is added because the dictionary constructor of
                        // InternetFailurePolicy reads that key. "MillisecondsDelay" comes from the
                        // JSON.
                        var args = JsonConvert.DeserializeObject<Dictionary<string, object>>(policyInfo["Parameters"].ToString());
                        args["AppSettings"] = _appSettings;
                        policy.Policy = new NordeTor.BL.FailurePolicies.InternetFailurePolicy(args);
                        break;
                }
                // The rule is added even when no case matched.
                policiesRules.Add(policy);
            }

            return policiesRules;
        }

    }
}

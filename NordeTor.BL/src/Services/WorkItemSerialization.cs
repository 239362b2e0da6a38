/*
 * Keeps the queue file at the root folder path plus "/" plus the file name, recomputing the path
 * on each call. Writing an empty or null sequence deletes the file instead of writing an empty
 * list. A missing file, or one that fails to read, returns null. Read and write errors, and any
 * error in DeleteQueue, are logged rather than thrown.
 */
using NordeTor.BL.Interfaces;
using LorraVex.Logs;
using LorraVex.Utilities;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace NordeTor.BL.Services
{
    /// <summary>
    /// Saves the queue as a JSON file in the root folder. Call SetWorkItemSerializationFileName
    /// before any other member.
    /// </summary>
    public class WorkItemSerialization : IWorkItemSerialization
    {
        private readonly IFileService _fileService;
        private readonly ILogger _logger;
        private string _path;
        private string _fileName;

        public WorkItemSerialization(IFileService fileService)
        {
            _fileService = fileService;
            // The logger is resolved from AppSession once, at construction.
            _logger = Helpers.AppSession.Current.GetSdkServiceInstance<ILogger>();
        }

        /// <summary>
        /// Example: a root of "/data" and a name of "queue.json" give "/data/queue.json".
        /// </summary>
        private string GetFilePath()
            => _fileService.GetRootFolderPath() + "/" + _fileName;

        public void DeleteQueue()
        {
            try
            {
                _path = GetFilePath();
                if (File.Exists(_path))
                    File.Delete(_path);
            }
            catch (Exception ex)
            {
                _logger.Error(ex.ToString());
            }
        }

        /// <summary>
        /// Callers must handle null, which means either there was no file or the read failed.
        /// </summary>
        public IEnumerable<Dictionary<string, object>> DeserializeQueue()
        {
            _path = GetFilePath();
            if (File.Exists(_path))
            {
                _logger.Information("Reading Queue from disk");
                try
                {
                    return JsonSerialization.ReadFromJsonFile<List<Dictionary<string, object>>>(_path);
                }
                catch (Exception ex)
                {
                    _logger.Error(ex.ToString());
                    //e.g path.bin contains old version
                }
            }
               
            return null;
        }

        public void SerializeQueue(IEnumerable<Dictionary<string, object>> serializedObjectes)
        {
            _path = GetFilePath();
            // An empty queue removes the file, so a later DeserializeQueue returns null instead of
            // an empty list.
            if (serializedObjectes is null || !serializedObjectes.Any())
            {
                if (File.Exists(_path))
                {
                    _logger.Information("Deleted queue file from disk");
                    File.Delete(_path);
                }
            }
            else
            {
                // Any, Count and ToList each enumerate the sequence, so a lazy sequence is run up
                // to three times.
                _logger.Information($"Writing {serializedObjectes.Count()} to disk");
                try
                {
                    JsonSerialization.WriteToJsonFile(_path, serializedObjectes.ToList());
                }
                catch (Exception ex)
                {
                    _logger.Error(ex.ToString());
                }
            }
        }

        public void SetWorkItemSerializationFileName(string fileName)
        {
            _fileName = fileName;
        }

    }
}

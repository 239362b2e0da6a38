/*
 * Tests the bulk queues against a temporary folder and the shared upload fake. BulkUploadService
 * sends queued read-outs once and retries after a network error. BulkOperationQueue records a
 * failed file read on the item. WorkItemSerialization with WorkItemFactory rebuilds a saved upload
 * along with its failure policy. UploadReadoutQueueService places read-outs in the queue folder
 * and queues leftovers again. BulkConfigurationService runs items that are added during a run. The
 * fake's gate lets a test act while an upload is held.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using LorraVex;
using LorraVex.Bulk;
using LorraVex.Logs;
using NordeTor.BL.Bulk.Exceptions;
using NordeTor.BL.Bulk.WorkItems;
using NordeTor.BL.FailurePolicies;
using NordeTor.BL.Services;
using Xunit;

namespace HOBOconnect.Tests.BL
{
    /// <summary>
    /// In the shared collection, so no test running in parallel resets the static upload fake
    /// partway through.
    /// </summary>
    [Collection("NorsaFen")]
    public class BulkQueueServiceTests
    {
        private readonly TempFileService _files = new TempFileService();
        private readonly AppSettings _settings = new AppSettings();

        /// <summary>
        /// xUnit builds a new instance for every test, so Reset and a fresh temporary folder come
        /// before each test.
        /// </summary>
        public BulkQueueServiceTests() => Sdk.Reset();

        private BulkUploadService NewUploadService()
            => new BulkUploadService(_files, _settings, new WorkItemSerialization(_files), new WorkItemFactory(_files, _settings, null), null);

        /// <summary>
        /// Writes the read-out into the .ReadoutUploadQueue folder and returns its absolute path,
        /// for example root, then .ReadoutUploadQueue, then logger1.hobo.
        /// </summary>
        private string QueueReadout(string name, byte[] data)
            => Path.Combine(_files.RootDirectory, _files.CreateFile(data, name, ".ReadoutUploadQueue").FilePath);

        [Fact]
        public async Task A_queued_readout_is_read_and_uploaded_once()
        {
            var path = QueueReadout("logger1.hobo", new byte[] { 1, 2, 3 });
            // The gate holds the upload, so the second Add runs while the first item is still
            // pending.
            Sdk.Uploads.Gate = new TaskCompletionSource<bool>();
            var service = NewUploadService();
            var completed = new TaskCompletionSource<bool>();
            service.ExecutionCompleted += (s, e) => completed.TrySetResult(true);

            Assert.True(service.Add(path, 1, "user", "secret"));
            // The same path added again returns false and is not queued a second time.
            Assert.False(service.Add(path, 1, "user", "secret"));
            Sdk.Uploads.Gate.SetResult(true);
            // WaitAsync caps the wait at 20 seconds, so a service that never raises
            // ExecutionCompleted fails the test instead of hanging it.
            await completed.Task.WaitAsync(System.TimeSpan.FromSeconds(20));

            // A single upload shows the rejected duplicate sent nothing. The recorded name is the
            // bare file name, not the queued path.
            var upload = Assert.Single(Sdk.Uploads.Uploaded);
            Assert.Equal("logger1.hobo", upload.FileName);
            Assert.Equal(new byte[] { 1, 2, 3 }, upload.Data);
            Assert.Equal(("user", "secret"), (upload.Username, upload.Password));
        }

        [Fact]
        public async Task An_upload_that_fails_on_a_network_error_is_tried_again()
        {
            var path = QueueReadout("logger2.hobo", new byte[] { 9 });
            // The fake fails the first call with NetworkError, so an upload appears only if the
            // service tries again.
            Sdk.Uploads.NetworkErrors = 1;
            var service = NewUploadService();

            service.Add(path, 1, "user", "secret");
            await Sdk.Until(() => Sdk.Uploads.Uploaded.Count > 0);

            Assert.Equal("logger2.hobo", Assert.Single(Sdk.Uploads.Uploaded).FileName);
            // Zero left shows the failing call happened before the recorded success.
            Assert.Equal(0, Sdk.Uploads.NetworkErrors);
        }

        [Fact]
        public async Task An_upload_whose_file_cannot_be_read_fails_with_that_reason()
        {
            // The path names a file that was never written, so reading it fails when the item
            // runs.
            var item = new UploadWorkItem(Path.Combine(_files.RootDirectory, "gone.hobo"), "user", "secret", 1, _files, _settings, null);
            // A queue built directly, outside the container, with the container's logger.
            var queue = new BulkOperationQueue(NorsaFen.Current.GetInstance<ILogger>());
            queue.Add(item);

            // The run finishes without throwing; the failure is kept in the item's status and
            // ExceptionInfo.
            await queue.ExecuteAsync(CancellationToken.None);

            Assert.Equal(WorkItemStatus.FAILED, item.CurrentStatus);
            Assert.IsType<FileReadFailedException>(item.ExceptionInfo);
        }

        [Fact]
        public async Task A_saved_upload_queue_is_rebuilt_with_its_failure_policy_and_uploads()
        {
            var path = QueueReadout("logger3.hobo", new byte[] { 4, 5 });
            // The id 7 and one rule that maps NetworkFailedException to an InternetFailurePolicy
            // are what the save-and-restore must keep.
            var item = new UploadWorkItem(path, "user", "secret", 7, _files, _settings, null)
            {
                FailurePolicies = new List<FailurePolicyRule>
                {
                    new FailurePolicyRule { ExceptionTypes = new List<System.Type> { typeof(NetworkFailedException) }, Policy = new InternetFailurePolicy(3000, _settings) }
                }
            };
            var serialization = new WorkItemSerialization(_files);
            // The file name is set before saving; the same serialization object later reads that
            // file back.
            serialization.SetWorkItemSerializationFileName("upload.bin");
            serialization.SerializeQueue(new[] { item.GetSerializedObject() });

            var queue = new BulkOperationQueue(NorsaFen.Current.GetInstance<ILogger>());
            // Build adds the restored items to the given queue rather than returning them.
            new WorkItemFactory(_files, _settings, null).Build(queue, serialization.DeserializeQueue());

            var restored = Assert.IsType<UploadWorkItem>(Assert.Single(queue.GetAllWorkItems()));
            // The restored Name is the file name from the saved path, not the full path.
            Assert.Equal("logger3.hobo", restored.Name);
            var rule = Assert.Single(restored.FailurePolicies);
            Assert.IsType<InternetFailurePolicy>(rule.Policy);
            Assert.Equal(new[] { typeof(NetworkFailedException) }, rule.ExceptionTypes);

            // Running the restored item shows it still reads the queued file: the uploaded bytes
            // are 4 and 5.
            await queue.ExecuteAsync(CancellationToken.None);
            Assert.Equal(new byte[] { 4, 5 }, Assert.Single(Sdk.Uploads.Uploaded).Data);
        }

        [Fact]
        public async Task A_readout_added_for_upload_is_kept_in_the_queue_folder_and_uploaded()
        {
            // The read-out starts in the root folder, and the service is given only its name.
            _files.CreateFile(new byte[] { 6, 7 }, "logger4.hobo", "");
            var readouts = new UploadReadoutQueueService(_files, NewUploadService());
            // The gate holds the upload, so the test can check the queue folder before any upload
            // completes.
            Sdk.Uploads.Gate = new TaskCompletionSource<bool>();

            readouts.AddReadoutToQueue("logger4.hobo", 1, "user", "secret");
            Assert.True(_files.FileExist(Path.Combine(".ReadoutUploadQueue", "logger4.hobo")));
            Sdk.Uploads.Gate.SetResult(true);
            await Sdk.Until(() => Sdk.Uploads.Uploaded.Count > 0);

            Assert.Equal(("logger4.hobo", "user"), (Sdk.Uploads.Uploaded[0].FileName, Sdk.Uploads.Uploaded[0].Username));
        }

        [Fact]
        public async Task Readouts_left_in_the_queue_folder_are_queued_again_with_the_given_account()
        {
            // Written straight into the queue folder, as a read-out left over from an earlier run
            // would be.
            QueueReadout("logger5.hobo", new byte[] { 1 });
            var readouts = new UploadReadoutQueueService(_files, NewUploadService());

            // The credentials passed here show up on the upload of the leftover file.
            var queued = readouts.PopulateReadoutFilesQueue("user", "secret");
            await Sdk.Until(() => Sdk.Uploads.Uploaded.Count > 0);

            // One file in the folder gives one queued entry.
            Assert.Single(queued);
            Assert.Equal(("logger5.hobo", "user", "secret"), (Sdk.Uploads.Uploaded[0].FileName, Sdk.Uploads.Uploaded[0].Username, Sdk.Uploads.Uploaded[0].Password));
        }

        [Fact]
        public async Task Configuration_items_added_during_a_run_are_run_when_it_completes()
        {
            var first = new GatedItem("first");
            var second = new GatedItem("second");
            var service = new BulkConfigurationService(null, null);

            Assert.True(service.Add(first));
            // A different item that has an existing item's name is refused, so duplicates are
            // judged by Name.
            Assert.False(service.Add(new GatedItem("first")));
            service.StartExecution();
            // Waiting for first.Started makes sure second is added while the run is already in
            // progress.
            await Sdk.Until(() => first.Started);
            service.Add(second);
            first.Gate.SetResult(true);
            // Both gates open; second.Started turning true shows the late item ran, and Until
            // throws TimeoutException after 20 seconds if it never does.
            second.Gate.SetResult(true);

            await Sdk.Until(() => second.Started);
        }

        /// <summary>
        /// Marks Started on entry, then blocks until its Gate completes, which lets a test hold a
        /// run open.
        /// </summary>
        private class GatedItem : BaseWorkItem
        {
            public readonly TaskCompletionSource<bool> Gate = new TaskCompletionSource<bool>();
            /// <summary>
            /// volatile because the queue's task sets it while the test polls it.
            /// </summary>
            public volatile bool Started;
            public GatedItem(string name) => Name = name;

            public override async Task<object> RunAsync(object args)
            {
                Started = true;
                await Gate.Task;
                return Name;
            }

            public override void TakeDown() { }
            public override Dictionary<string, object> GetSerializedObject() => new Dictionary<string, object>();
        }
    }
}

/*
 * A hub message carrying one readout file name, set by the constructor and settable afterwards.
 */
namespace NordeTor.BL.Messages
{
    public class AddNewQueuedFileToListMessage : NordeTorMessage
    {
        public string ReadoutFileName { get; set; }

        public AddNewQueuedFileToListMessage(string queuedUploadReadoutFileName)
        {
            ReadoutFileName = queuedUploadReadoutFileName;
        }
    }
}

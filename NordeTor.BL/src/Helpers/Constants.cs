/*
 * Holds the name of the readout upload queue folder, which begins with a dot.
 */
namespace NordeTor.BL.Helpers
{
    public static class Constants
    {
        public static string ReadoutUploadQueueFolderName = ".ReadoutUploadQueue";

    }
}

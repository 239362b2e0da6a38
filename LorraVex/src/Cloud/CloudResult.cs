namespace LorraVex.Cloud
{
    /// <summary>
    /// Outcome of a cloud call: the connection status, which cloud answered, the server's message
    /// and the parsed answer, if any.
    /// </summary>
    public class CloudResult
    {
        public CloudConnectionStatus Result { get; set; }
        public CloudType CloudType { get; set; }
        public string Message { get; set; }
        public object ResponseObject { get; set; }

        public CloudResult(CloudConnectionStatus result, CloudType cloudType, string message = "", object responseObject = null)
        {
            Result = result;
            CloudType = cloudType;
            Message = message;
            ResponseObject = responseObject;
        }
    }
}

/*
 * Translates an HTTP status code into the CloudConnectionStatus that the cloud account code
 * reports, so callers such as the login flow can pass web-service outcomes on as connection
 * states.
 */
using System.Net;

namespace LorraVex.Cloud.Extensions
{
    internal static class HttpStatusCodeExtensions
    {
        /// <summary>
        /// This extension maps the supported HTTP Status codes to Cloud Connection Status.
        /// </summary>
        /// <returns> CloudConnectionStatus according to http status code</returns>
        /// <param name="httpStatusCode">Http status code.</param>
        public static CloudConnectionStatus ToCloudConnectionStatus(this HttpStatusCode httpStatusCode)
        {
            // Codes with no case below keep this default; for example, 409 Conflict and 302 Found
            // both map to Error.
            CloudConnectionStatus cloudConnectionStatus = CloudConnectionStatus.Error;

            switch (httpStatusCode)
            {
                case HttpStatusCode.Unauthorized:
                    cloudConnectionStatus = CloudConnectionStatus.Unauthorized;
                    break;

                case HttpStatusCode.Forbidden:
                    cloudConnectionStatus = CloudConnectionStatus.Forbidden;
                    break;

                case HttpStatusCode.ServiceUnavailable:
                // An unavailable service and a missing endpoint are both treated as the server
                // being unreachable.
                case HttpStatusCode.NotFound:
                    cloudConnectionStatus = CloudConnectionStatus.NotReachable;
                    break;

                case HttpStatusCode.BadRequest:
                    // A 400 response is reported as NotAuthorized, which is distinct from the
                    // Unauthorized status that a 401 gives.
                    cloudConnectionStatus = CloudConnectionStatus.NotAuthorized;
                    break;

                case HttpStatusCode.InternalServerError:
                    cloudConnectionStatus = CloudConnectionStatus.ServerError;
                    break;

                case HttpStatusCode.OK:
                    cloudConnectionStatus = CloudConnectionStatus.Ok;
                    break;

                case HttpStatusCode.Created:
                    cloudConnectionStatus = CloudConnectionStatus.CreatedSuccessfully;
                    break;
            }

            return cloudConnectionStatus;
        }
    }
}

// Stand-in for Microsoft.AppCenter (not served): a plain stand-in of the analytics service that
// lets the app start it and sends nothing anywhere.
using System;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        /// <summary>The app secrets are not used: nothing leaves this machine.</summary>
        public static void Start(string appSecret, params Type[] services)
        {
        }
    }
}

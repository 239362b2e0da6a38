// Stand-in for Microsoft.AppCenter.Analytics (not served): events are dropped; nothing is sent.
using System.Collections.Generic;

namespace Microsoft.AppCenter.Analytics
{
    public class Analytics
    {
        public static void TrackEvent(string name, IDictionary<string, string> properties = null)
        {
        }
    }
}

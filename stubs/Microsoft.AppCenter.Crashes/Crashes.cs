// Stand-in for Microsoft.AppCenter.Crashes (not served): the crash service type that App starts;
// it reports nothing.
namespace Microsoft.AppCenter.Crashes
{
    public class Crashes
    {
    }
}

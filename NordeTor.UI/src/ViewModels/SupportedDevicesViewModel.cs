using System.Collections.Generic;
using System.Linq;
using LorraVex;
using LorraVex.Common;
using LorraVex.Utilities;

namespace NordeTor.UI.ViewModels
{
    /// <summary>
    /// The logger models the app supports, by name: the app service lists their model numbers
    /// (decimal text of the short values).
    /// </summary>
    public class SupportedDevicesViewModel : BaseViewModel
    {
        public SupportedDevicesViewModel()
        {
            SupportedDevices = NorsaFen.Current.GetInstance<INordeTorService>().GetSupportedDevices()
                .Select(number => short.TryParse(number, out var model) ? UtilityMethods.ModelNameFromNumber(model) : number)
                .Distinct()
                .ToList();
        }

        public List<string> SupportedDevices { get; }
    }
}

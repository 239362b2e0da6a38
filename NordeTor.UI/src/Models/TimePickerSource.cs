/*
 * Holds three integer lists for a time picker, for minutes, hours and days. Each list is created
 * empty by the constructor and can be replaced through its property.
 */
using LorraVex.Common;
using System.Collections.ObjectModel;

namespace NordeTor.UI.Models
{
    public class TimePickerSource : ObservableObject
    {
        /// <summary>
        /// The three backing fields are public and share one declaration, and each property below
        /// reads and writes one of them.
        /// </summary>
        public ObservableCollection<int> _minsSource, _hoursSource, _daysSource;

        public TimePickerSource()
        {
            // The constructor fills all three lists through the setters, so none of them is null
            // unless a caller later assigns null.
            MinsSource = new ObservableCollection<int>();
            HoursSource = new ObservableCollection<int>();
            DaysSource = new ObservableCollection<int>();

        }

        public ObservableCollection<int> MinsSource
        {
            get => _minsSource; set
            {
                SetProperty(ref _minsSource, value);
            }
        }

        public ObservableCollection<int> HoursSource
        {
            get => _hoursSource; set
            {
                SetProperty(ref _hoursSource, value);
            }
        }

        public ObservableCollection<int> DaysSource
        {
            get => _daysSource; set
            {
                SetProperty(ref _daysSource, value);
            }
        }

    }
}

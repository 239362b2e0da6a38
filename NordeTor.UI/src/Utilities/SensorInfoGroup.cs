/*
 * Holds one named group of option items as an observable collection, filled from the given list on
 * construction. The list is kept so Hide can empty the collection and Show can add the items back.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using NordeTor.UI.Models.Options;

namespace NordeTor.UI.Utilities
{
    public class SensorInfoGroup : ObservableCollection<IOptionItem>
    {

        private bool isExpanded;
        private List<IOptionItem> _sensorInfos;

        public SensorInfoGroup(string groupName, List<IOptionItem> sensorInfos)
        {
            GroupName = groupName;
            _sensorInfos = sensorInfos;
            Show();
        }

        public string GroupName { get; set; }

        void Hide()
        {
            this.Clear();
        }

        /// <summary>
        /// Appends without clearing, so calling it on a filled collection duplicates the items.
        /// </summary>
        void Show()
        {
            foreach (var item in _sensorInfos)
            {
                this.Add(item);
            }
        }
       
    }
}

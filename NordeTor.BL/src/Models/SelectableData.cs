/*
 * Wraps a value with selection state. Only IsSelected goes through the base SetProperty; Data and
 * IsExclusive are plain properties.
 */
using LorraVex.Common;

namespace NordeTor.BL.Models
{
    public class SelectableData<T> : ObservableObject
    {
        private bool _isSelected;



        public T Data { get; set; }

        public bool IsSelected
        {
            get { return _isSelected; }
            set { SetProperty(ref _isSelected, value); }
        }

        public bool IsExclusive { get; set; } = false;
    }
}

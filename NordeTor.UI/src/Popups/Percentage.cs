/*
 * Holds one float value, passing each assignment to SetProperty for change notification.
 */
using LorraVex.Common;
namespace NordeTor.UI.Popups
{
    public class Percentage : LorraVex.Common.ObservableObject
    {
        private float _value;
        public float Value
        {
            get { return _value; }
            set
            {
                SetProperty(ref _value, value);
            }
        }
    }
}

/*
 * Holds one chart event: a short code, a location, a time, a source and a visibility flag. All but
 * the code are kept in backing fields and set through the base class's SetProperty.
 */
using LorraVex.Common;
using System;

namespace NordeTor.UI.Models.Chart
{
    public class Event : ObservableObject
    {
        private double _location;
        private DateTime _time;
        private string _source;
        private bool _visible;

        /// <summary>
        /// EventCode is a plain auto-property, so assigning it bypasses SetProperty, unlike the
        /// four properties below.
        /// </summary>
        public short EventCode { get; set; }

        public double Location
        {
            get
            {
                return _location;
            }
            set
            {
                SetProperty(ref _location, value);
            }
        }

        public DateTime Time
        {
            get
            {
                return _time;
            }
            set
            {
                SetProperty(ref _time, value);
            }
        }

        public string Source
        {
            get
            {
                return _source;
            }
            set
            {
                SetProperty(ref _source, value);
            }
        }

        /// <summary>
        /// IsVisible reads and writes the _visible field, though their names differ.
        /// </summary>
        public bool IsVisible
        {
            get
            {
                return _visible;
            }
            set
            {
                SetProperty(ref _visible, value);
            }
        }
    }
}

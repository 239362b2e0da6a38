/*
 * Pairs a display string with the name of a property.
 */
namespace NordeTor.BL.Models
{
    public class OrderByMenuItem
    {
        public string DisplayString { get; set; }
        public string PropertyName { get; set; }
    }
}

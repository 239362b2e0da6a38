/*
 * Describes one selectable option: its label, key, description, value and icon, and flags for
 * grouping, exclusivity, context actions and a warning shown before selection.
 */
using LorraVex.Common;

namespace NordeTor.UI.Models.Options
{
    public class OptionItem : ObservableObject, IOptionItem
    {

        private bool isCheckSelected;
        private string option, optionDescription;
        private object val;
        private bool isContextMenuOpen;

        /// <summary>
        /// IsCheckVisible reads and writes the isCheckSelected field, though their names differ.
        /// </summary>
        public bool IsCheckVisible
        {
            get
            {
                return isCheckSelected;
            }
            set
            {
                SetProperty(ref isCheckSelected, value);
            }
        }

        public string Icon { get; set; }

        public string Option { get => option; set => SetProperty(ref option, value); }

        public string OptionKey { get; set; }

        public string OptionDescription { get => optionDescription; set => SetProperty(ref optionDescription, value); }

        public object Value { get => val; set => SetProperty(ref val, value); }

        /// <summary>
        /// Worked out from OptionDescription on every read: null or empty text gives false, and any
        /// other text gives true.
        /// </summary>
        public bool IsDescriptionVisible => !string.IsNullOrEmpty(OptionDescription);
        public bool AllowsContextActions { get; set; } = false;

        public bool IsContextMenuOpen { get => isContextMenuOpen; set => SetProperty(ref isContextMenuOpen, value); }

        /// <summary>
        /// Group starts as the empty string and IsExclusive as true, so a new item is exclusive
        /// until a caller changes these.
        /// </summary>
        public string Group { get; set; } = "";

        public bool IsExclusive { get; set; } = true;

        public bool HasWarningBeforSelection { get; set; }

        public string WarningMessage { get; set; }

        public string WarningDescription { get; set; }

        public string WarningTitle { get; set; }
    }
}

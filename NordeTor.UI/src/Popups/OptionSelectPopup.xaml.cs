using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using NordeTor.UI.ViewModels;
using NordeTor.UI.Models.Options;
using Rg.Plugins.Popup.Extensions;

namespace NordeTor.UI.Popups
{
    /// <summary>
    /// A popup that displays allows the user pick from a list of options
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OptionSelectPopup : BasePopupPage
    {
        /// <summary>
        /// Initialize a new instance of the <see cref="T:NordeTor.UI.Popups.OptionSelectPopup" /> class.
        /// </summary>
        public OptionSelectPopup()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Initialize a new instance of the <see cref="T:NordeTor.UI.Popups.OptionSelectPopup" /> class.
        /// </summary>
        /// <param name="Vm">Vm.</param>
        public OptionSelectPopup(ConfigViewCellViewModel Vm)
        {
            InitializeComponent();
            BindingContext = Vm;
        }

        void CalculateStackHeight()
        {
            var vm = BindingContext as OptionsSelectViewModel;
            
            // Null Options reserve one 50-unit row; otherwise 50 per option. For example, 3
            // options give 150 + 30 + 35 = 215, or 275 with the new-entry row.
            var numberOfOptions = vm.Options == null ? 50 : vm.Options.Count * 50; 
            var height = numberOfOptions + 30  + 35;
            if (vm.IsNewEntryAllowed)
                height += 60;
            
            stackContainer.HeightRequest = height;
        }

        /// <summary>
        /// Event raised when a new item is added.
        /// Scrolls the content to the bottom
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">The e.</param>
        public void NewOptionAdded(object sender, EventArgs e)
        {
            optionSelectControl.ScrollToBottom();
        }

        /// <summary>
        /// Method is overridden to load the selected item in the control whenever the binding context changes.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            var vm = BindingContext as OptionsSelectViewModel;
            // The guard ensures First below finds a checked option and does not throw; if the
            // context is not an OptionsSelectViewModel, no scroll happens.
            if (vm is null || vm.Options is null || !vm.Options.Any(s => s.IsCheckVisible))
            {
                return;
            }
            optionSelectControl.ScrollTo(vm.Options.First(s => s.IsCheckVisible), true);
        }

        /// <summary>
        /// Moves the focus to the new entry field.
        /// </summary>
        public new void Focus()
        {
            // This hides the base Focus rather than overriding it, so it runs only when called
            // through an OptionSelectPopup reference.
            nameEntry.Focus();
        }
    }
}

/*
 * Code-behind for a popup view that shows a view model's selectable options. Configure stores the
 * model and binds the view to it, which leads OnBindingContextChanged to scroll to the first
 * option with a visible check. Handlers scroll to the bottom when an option is added and move
 * focus to the name entry.
 */
using NordeTor.UI.Models.Options;
using NordeTor.UI.ViewModels;
using System;
using System.Linq;
using Xamarin.Forms;

namespace NordeTor.UI.Popups.PopupViews
{
    public partial class OptionSelectView : ContentView
    {
        public OptionSelectView()
        {
            InitializeComponent();
        }

        public OptionsSelectViewModel OptionsSelectViewModel { get; private set; }

        public void Configure(ConfigViewCellViewModel Vm)
        {
            // A model of any other type leaves this null, and OnBindingContextChanged then skips
            // its scroll.
            OptionsSelectViewModel = Vm as OptionsSelectViewModel;
            // The property is set first because assigning BindingContext can raise
            // OnBindingContextChanged, which reads it.
            BindingContext = OptionsSelectViewModel;
        }

        public OptionSelectView(ConfigViewCellViewModel Vm)
        {
            InitializeComponent();
        }

        void CalculateStackHeight()
        {
            // Each option adds 50 and a null list counts as 50, plus 65 fixed. For example, 3
            // options with new entries allowed gives 150 + 65 + 60 = 275.
            int heightToSet = (OptionsSelectViewModel.Options != null ? OptionsSelectViewModel.Options.Count * 50 : 50) + 30 + 35;
            if (OptionsSelectViewModel.IsNewEntryAllowed) heightToSet += 60;
            stackContainer.HeightRequest = heightToSet;
        }

        public void NewOptionAdded(object sender, EventArgs e)
        {
            optionSelectControl.ScrollToBottom();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            if (OptionsSelectViewModel != null && OptionsSelectViewModel.Options != null && OptionsSelectViewModel.Options.Any((s) => s.IsCheckVisible))
            {
                optionSelectControl.ScrollTo(OptionsSelectViewModel.Options.First((s) => s.IsCheckVisible), true);
            }
        }

        public void Focus()
        {
            nameEntry.Focus();
        }
    }
}

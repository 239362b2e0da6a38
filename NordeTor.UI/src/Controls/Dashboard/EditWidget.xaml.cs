using System;
using System.Text.RegularExpressions;
using Syncfusion.XForms.Buttons;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using NordeTor.UI.Models;
using NordeTor.UI.ViewModels.Dashboard;

namespace NordeTor.UI.Controls.Dashboard
{
    public partial class EditWidget : ContentView
    {
        /// <summary>
        /// The tile editor: picks the widget type and validates the widget name as it is typed.
        /// </summary>
        public EditWidget()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Name captured when the view model is bound, restored if the field is left empty.
        /// </summary>
        private string _oldWidgetName;
        protected override void OnBindingContextChanged()
        {
            // The context is handed on to the name entry first, also when it is null: an entry
            // left on a widget once this tile is swapped out would write through a null view model.
            // A null context keeps the previously captured name.
            base.OnBindingContextChanged();
            if (BindingContext == null) return;
            _oldWidgetName = ViewModel.WidgetName;
        }

        private WidgetViewModel ViewModel
        {
            get { return BindingContext as WidgetViewModel; }
        }

        private void WidgetTapped(object sender, EventArgs e)
        {
            Grid grid = sender as Grid;
            var widgetOption = grid.BindingContext as WidgetOption;
            ViewModel.EditWidgetViewModel.OnWidgetTypeSelected(widgetOption);
        }

        private void WidgetTypeStateChanged(object sender, StateChangedEventArgs e)
        {
            SfCheckBox checkBox = sender as SfCheckBox;

            // If the event state already matches the option, the change came from the model, so no
            // new selection is raised.
            checkBox.IsChecked = e.IsChecked;
            var widgetOption = checkBox.BindingContext as WidgetOption;
            if (e.IsChecked.Equals(widgetOption.IsChecked)) return;

            ViewModel.EditWidgetViewModel.OnWidgetTypeSelected(widgetOption);
        }

        /// <summary>
        /// Names are limited to 30 characters and may not contain * | : " &lt; &gt; ? / \ . A
        /// rejected edit is undone by writing the old text back.
        /// </summary>
        private void WidgetDisplayTextChanged(object sender, TextChangedEventArgs e)
        {
            // A null new text is ignored.
            if (e.NewTextValue == null) return;

            Entry textEntry = sender as Entry;

            if (textEntry.Text.Length > 30)
            {
                ViewModel.WidgetName = e.OldTextValue;
                return;
            }

            if (!Regex.IsMatch(e.NewTextValue, @"[*|:""<>?/\\]"))
                ViewModel.WidgetName = e.NewTextValue;
            else
                ViewModel.WidgetName = e.OldTextValue;
        }

        /// <summary>
        /// Leaving the field with an empty name restores the name captured at binding; the name left
        /// is saved with the widget.
        /// </summary>
        private void WidgetTextUnfocused(object sender, FocusEventArgs e)
        {
            var entry = sender as Entry;
            if (ViewModel == null) return;
            if (String.IsNullOrEmpty(entry.Text))
            {
                ViewModel.WidgetName = _oldWidgetName;
            }
            // The name is stored with the widget; its current type is kept.
            ViewModel.OnWidgetChanged(ViewModel.WidgetType);
        }
    }
}

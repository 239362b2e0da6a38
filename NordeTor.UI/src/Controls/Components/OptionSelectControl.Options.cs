/*
 * Presents a list of options and applies the selection rules when a row is tapped. It changes each
 * option's IsCheckVisible flag directly and then reports the tapped option through ItemSelected.
 * The three row commands are created once in the constructor. ItemDeletedInternal only forwards to
 * whatever ItemDeleted command is bound when it runs. The two scroll methods let a host bring one
 * item, or the end of the list, into view.
 */
using System.Collections;
using System.Linq;
using System.Windows.Input;
using NordeTor.UI.Models.Options;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Command = NordeTor.UI.Utilities.Command;

namespace NordeTor.UI.Controls.Components
{
    /// <summary>
    /// Option list of the option popups: each row shows an option (IOptionItem) with a radio button
    /// (exclusive option) or a check box. A tap checks the option (only it, unless
    /// IsMultipleSelect) and runs ItemSelected; IsMandatory keeps the last checked option checked.
    /// In an editable list a long press shows the row's delete button, which runs ItemDeleted.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OptionSelectControl : ContentView
    {
        public static readonly BindableProperty OptionsProperty = BindableProperty.Create(nameof(Options), typeof(IEnumerable), typeof(OptionSelectControl), null);
        public static readonly BindableProperty ItemSelectedProperty = BindableProperty.Create(nameof(ItemSelected), typeof(ICommand), typeof(OptionSelectControl), null);
        public static readonly BindableProperty ItemDeletedProperty = BindableProperty.Create(nameof(ItemDeleted), typeof(ICommand), typeof(OptionSelectControl), null);
        public static readonly BindableProperty IsEditableProperty = BindableProperty.Create(nameof(IsEditable), typeof(bool), typeof(OptionSelectControl), false);
        public static readonly BindableProperty IsMandatoryProperty = BindableProperty.Create(nameof(IsMandatory), typeof(bool), typeof(OptionSelectControl), false);
        public static readonly BindableProperty IsMultipleSelectProperty = BindableProperty.Create(nameof(IsMultipleSelect), typeof(bool), typeof(OptionSelectControl), false);

        public OptionSelectControl()
        {
            // These are created before InitializeComponent and exposed through get-only
            // properties, so they exist when the markup is loaded and never change afterwards.
            Clicked = new Command(OnOptionClicked);
            LongPressed = new Command(OnOptionLongPressed);
            // ItemDeleted is read when the command runs, not when it is created, so rebinding
            // ItemDeleted later still takes effect; with nothing bound, a delete does nothing.
            ItemDeletedInternal = new Command(item => ItemDeleted?.Execute(item));
            InitializeComponent();
        }

        public IEnumerable Options { get => (IEnumerable)GetValue(OptionsProperty); set => SetValue(OptionsProperty, value); }
        public ICommand ItemSelected { get => (ICommand)GetValue(ItemSelectedProperty); set => SetValue(ItemSelectedProperty, value); }
        public ICommand ItemDeleted { get => (ICommand)GetValue(ItemDeletedProperty); set => SetValue(ItemDeletedProperty, value); }
        public bool IsEditable { get => (bool)GetValue(IsEditableProperty); set => SetValue(IsEditableProperty, value); }
        public bool IsMandatory { get => (bool)GetValue(IsMandatoryProperty); set => SetValue(IsMandatoryProperty, value); }
        public bool IsMultipleSelect { get => (bool)GetValue(IsMultipleSelectProperty); set => SetValue(IsMultipleSelectProperty, value); }

        /// <summary>Row commands; the row passes its option.</summary>
        public ICommand Clicked { get; }
        public ICommand LongPressed { get; }
        public ICommand ItemDeletedInternal { get; }

        private void OnOptionClicked(object parameter)
        {
            // A parameter that is not an option is ignored, and ItemSelected is not run.
            if (!(parameter is IOptionItem option))
                return;
            // A null Options is treated as an empty list, so then only the tapped option itself
            // changes.
            var options = Options?.OfType<IOptionItem>().ToList() ?? new System.Collections.Generic.List<IOptionItem>();
            // An option that is not an OptionItem counts as exclusive.
            var exclusive = (option as OptionItem)?.IsExclusive ?? true;
            if (option.IsCheckVisible)
            {
                // Unchecking is for lists that allow several choices; a mandatory list keeps one.
                if (!IsMultipleSelect || (IsMandatory && options.Count(o => o.IsCheckVisible) == 1))
                    return;
                // Only a multi-select list reaches this line; a tap stopped by the return above
                // changes nothing and also skips ItemSelected.
                option.IsCheckVisible = false;
            }
            else
            {
                // Single select clears every other option. In multi-select, an exclusive tap
                // clears all the others, while a non-exclusive tap clears only the exclusive ones.
                // Example: with X and Y checked and Z exclusive, tapping Z leaves only Z checked;
                // tapping W afterwards unchecks Z and checks W.
                foreach (var other in options.Where(o => o != option && (!IsMultipleSelect || exclusive || ((o as OptionItem)?.IsExclusive ?? false))))
                    other.IsCheckVisible = false;
                option.IsCheckVisible = true;
            }
            ItemSelected?.Execute(option);
        }

        private void OnOptionLongPressed(object parameter)
        {
            // Toggling lets a second long press close the menu. In a list that is not editable, or
            // for an option without AllowsContextActions, the gesture does nothing.
            if (IsEditable && parameter is OptionItem option && option.AllowsContextActions)
                option.IsContextMenuOpen = !option.IsContextMenuOpen;
        }

        public void ScrollToBottom()
        {
            // Options is walked to find its last item; a null or empty list scrolls nothing.
            var last = Options?.Cast<object>().LastOrDefault();
            if (last != null)
                optionSelectlist.ScrollTo(last, ScrollToPosition.End, true);
        }

        public void ScrollTo(object item, bool animated)
        {
            optionSelectlist.ScrollTo(item, ScrollToPosition.MakeVisible, animated);
        }
    }
}

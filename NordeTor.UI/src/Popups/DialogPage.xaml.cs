/*
 * A popup page that shows either a message with OK/Cancel buttons, a list of option buttons, or a
 * progress indicator. Each constructor calls InitializeComponent and then one ConfigureDialog
 * overload. That overload calls SetupView to show or hide controls and stores one callback. The
 * button handlers await HideCurrentDialog before invoking the stored callback. While the page is
 * on screen it subscribes to DialogStateChangedMessage through GalraLio.AppMessenger,
 * unsubscribing on disappearing, and applies only updates whose ID matches this page's Id.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using NordeTor.BL.Helpers;
using NordeTor.BL.Messages;
using NordeTor.UI.Controls.Components;
using NordeTor.UI.Enums;
using Syncfusion.XForms.ProgressBar;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Popups
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class DialogPage : BasePopupPage
    {
        /// <summary>
        /// Set by the DialogType overload; invoked when the dialog body is tapped and again after
        /// OK.
        /// </summary>
        Action _tapped;
        /// <summary>
        /// Set only by the accept/reject overload; receives true from OK and false from Cancel.
        /// </summary>
        Action<bool> _resultBlock;
        /// <summary>
        /// Receives the position, within MultipleOptions, of the option button that was pressed.
        /// </summary>
        Action<int> _multiResultBlock;

        ObservableCollection<string> _multipleOptions;
        /// <summary>
        /// Raises a change notification because SetupView replaces the whole collection rather than
        /// editing it.
        /// </summary>
        public ObservableCollection<string> MultipleOptions
        {
            get
            {
                return _multipleOptions;
            }
            set
            {
                _multipleOptions = value;
                OnPropertyChanged("MultipleOptions");
            }
        }
        /// <summary>
        /// Track color used while the indicator is indeterminate; determinate mode swaps it for
        /// Transparent.
        /// </summary>
        Color _defaultTrackColor = Color.FromRgb(212, 229, 255);
        public Percentage Percentage { get; set; } = new Percentage { Value = 0};

        /// <summary>
        /// Builds controls only; with no ConfigureDialog call every callback stays null, so the
        /// buttons just close the dialog.
        /// </summary>
        public DialogPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:NordeTor.UI.Popups.DialogPage"/> class.
        /// </summary>
        /// <param name="title">Title.</param>
        /// <param name="message">Message.</param>
        /// <param name="dialogType">Dialog type.</param>
        /// <param name="tapped">Tapped.</param>
        public DialogPage(string title, string message, string description, DialogType dialogType = DialogType.Plain, Action tapped = null, TextAlignment textAlignment = TextAlignment.Center)
        {
            this.InitializeComponent();
            // Passes no accept or reject text, so SetupView hides Cancel, and hides OK too for any
            // non-Plain type.
            this.ConfigureDialog(title, message, description, dialogType, tapped, textAlignment);
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="T:NordeTor.UI.Popups.DialogPage"/> class.
        /// </summary>
        /// <param name="title">Title.</param>
        /// <param name="message">Message.</param>
        /// <param name="accept">Accept.</param>
        /// <param name="reject">Reject.</param>
        /// <param name="resultBlock">Result block.</param>
        public DialogPage(string title, string message, string description, string accept, string reject = "", Action<bool> resultBlock = null, TextAlignment textAlignment = TextAlignment.Center)
        {
            InitializeComponent();
            this.ConfigureDialog(title, message, description, accept, reject, resultBlock, textAlignment);
        }

        public DialogPage(string title, string message, string description, string[] buttons, Action<int> resultBlock = null, TextAlignment textAlignment = TextAlignment.Center)
        {
            InitializeComponent();
            this.ConfigureDialog(title, message, description, resultBlock, textAlignment, buttons);
        }
        /// <summary>
        /// Subscribing here and unsubscribing in OnDisappearing ties message handling to the time
        /// the page is shown.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            Init();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            Takedown();
        }
        /// <summary>
        /// Chooses the indicator layout by dialogType, fills the labels, then decides which buttons
        /// show. An empty accept keeps the OK button's existing text. A non-empty buttons array
        /// replaces the OK/Cancel pair with the option list.
        /// </summary>
        void SetupView(string title, string message, string description, string accept, string reject = "", DialogType dialogType = DialogType.Plain, TextAlignment textAlignment = TextAlignment.Center, params string[] buttons)
        {
            if (dialogType == DialogType.Plain)
            {
                linearIndicator.IsVisible = false;
                labelPercentage.IsVisible = false;
            }
            else if (dialogType == DialogType.Indeterminate)
            {
                linearIndicator.IsVisible = true;
                labelPercentage.IsVisible = false;
                linearIndicator.TrackColor = _defaultTrackColor;
            }
            else
            {
                // Any type other than Plain or Indeterminate lands here: determinate mode with a
                // transparent track and the second indicator shown.
                linearIndicator.IsIndeterminate = false;
                linearIndicator.TrackColor = Color.Transparent;
                linearIndicator1.IsVisible = true;
            }
            labelTitleView.Text = title;
            labelTitleView.IsVisible = !string.IsNullOrEmpty(title);
            labelMsg.Text = message;
            labelMsg.HorizontalTextAlignment = textAlignment;

            labelDecs.Text = description;
            labelDecs.IsVisible = !string.IsNullOrEmpty(description);

            // With no description, the message is centered vertically in the space.
            if (!labelDecs.IsVisible)
                labelMsg.VerticalTextAlignment = TextAlignment.Center;

            // Progress dialogs get neither OK nor Cancel.
            if (dialogType != DialogType.Plain)
            {
                this.buttonOk.IsVisible = false;
                this.buttonCancel.IsVisible = false;
            }

            if (!string.IsNullOrEmpty(accept))
            {
                this.buttonOk.Text = accept;
            }
            // An empty reject gives a single-button dialog, for example accept "OK" with reject ""
            // shows only OK.
            if (!string.IsNullOrEmpty(reject))
                this.buttonCancel.Text = reject;
            else
                this.buttonCancel.IsVisible = false;

            // For buttons {"Yes","No","Later"} the option stack shows three entries and the
            // OK/Cancel stack is hidden.
            if (buttons != null && buttons.Count() > 0)
            {
                this.duelOptionStack.IsVisible = false;
                this.multiOptionStack.IsVisible = true;
                this.MultipleOptions = new ObservableCollection<string>(buttons.AsEnumerable());

            }
            else
            {
                this.duelOptionStack.IsVisible = true;
                this.multiOptionStack.IsVisible = false;
            }

        }
        public void ConfigureDialog(string title, string message, string description, string accept, string reject = "", Action<bool> resultBlock = null, TextAlignment textAlignment = TextAlignment.Center)
        {
            this.SetupView(title, message, description, accept, reject, DialogType.Plain, textAlignment);
            this._resultBlock = resultBlock;
        }

        void ConfigureDialog(string title, string message, string description, Action<int> resultBlock, TextAlignment textAlignment, string[] buttons)
        {
            this.SetupView(title, message, description, string.Empty, string.Empty, DialogType.Plain, textAlignment, buttons);
            this._multiResultBlock = resultBlock;
        }

        public void ConfigureDialog(string title, string message, string description, DialogType dialogType = DialogType.Plain, Action tapped = null, TextAlignment textAlignment = TextAlignment.Center)
        {
            this.SetupView(title, message, description, "", "", dialogType, textAlignment);
            this._tapped = tapped;
        }

        /// <summary>
        /// The dialog is not hidden here; only the callback runs.
        /// </summary>
        void DialogTapped(object sender, EventArgs e)
        {
            if (this._tapped != null) this._tapped();
        }

        async void OnOkButtonClicked(object sender, EventArgs e)
        {
            await this.HideCurrentDialog();

            // OK reports true first, then fires _tapped if one was set.
            if (this._resultBlock != null) this._resultBlock(true);
            if (this._tapped != null) this._tapped();
        }

        async void OnMultipleButtonClicked(object sender, EventArgs e)
        {
            await this.HideCurrentDialog();
            if (this._multiResultBlock != null)
            {
                // The index comes from matching the button text. With two options both labelled
                // "Later", either button reports the first one's index. Text not in the list gives
                // -1.
                int index = MultipleOptions.IndexOf((sender as Button).Text);
                this._multiResultBlock(index);
            }
        }

        async void OnCancelButtonClicked(object sender, EventArgs e)
        {
            await this.HideCurrentDialog();

            // Cancel reports false and never calls _tapped.
            if (this._resultBlock != null) this._resultBlock(false);
        }

        public void Init()
        {
            GalraLio.AppMessenger.Subscribe<DialogStateChangedMessage>(StateChangeHandler);
        }

        void StateChangeHandler(DialogStateChangedMessage obj)
        {
            // Control updates are queued onto the main thread, so the message can be published
            // from any thread.
            Device.BeginInvokeOnMainThread(() => {
                // Messages addressed to other dialogs are ignored by comparing their ID with this
                // page's Id.
                if (!Id.Equals(obj.ID)) return;

                if (obj.IsInderminate)
                {
                    this.linearIndicator.IsIndeterminate = true;
                    this.linearIndicator.TrackColor = _defaultTrackColor;
                    this.linearIndicator1.IsVisible = false;
                    this.labelPercentage.IsVisible = false;

                }
                else if (!obj.IsInderminate)
                {
                    this.linearIndicator.IsIndeterminate = false;
                    this.linearIndicator.TrackColor = Color.Transparent;
                    this.linearIndicator1.IsVisible = true;
                    this.labelPercentage.IsVisible = true;

                    // The percentage goes straight to Progress, and the "##.00" format prints 42.5
                    // as "42.50%" and 0.5 as ".50%".
                    this.linearIndicator.Progress = obj.Percentage;
                    this.labelPercentage.Text = string.Format("{0:##.00}%", obj.Percentage);
                }

                // Message and description are overwritten on every update, and an empty
                // description hides its label again.
                this.labelMsg.Text = obj.Message;
                this.labelDecs.Text = obj.Description;
                if (string.IsNullOrEmpty(obj.Description)) this.labelDecs.IsVisible = false; else this.labelDecs.IsVisible = true;
            });
        }

        /// <summary>
        /// Unsubscribes with the same handler that Init registered, so updates stop once the page
        /// is gone.
        /// </summary>
        public void Takedown()
        {
            GalraLio.AppMessenger.Unsubscribe<DialogStateChangedMessage>(StateChangeHandler);
        }
	}
}

using LorraVex.Common;
using NordeTor.BL.Messages;
using NordeTor.BL.Helpers;
using NordeTor.UI.Enums;
using NordeTor.UI.ViewModels;
using Syncfusion.XForms.ProgressBar;
using System;
using System.Linq;
using Xamarin.Forms;


namespace NordeTor.UI.Popups.PopupViews
{
    /// <summary>
    /// Defines the percentage.
    /// </summary>
    public class Percentage : LorraVex.Common.ObservableObject
    {                                      
        /// <summary>
        /// Value holder.
        /// </summary>
        private float _value;

        /// <summary>
        /// Progress of the download file.
        /// </summary>
        public float Value
        {
            get { return _value; }
            set { this.SetProperty(ref _value, value); }
        }
    }

    /// <summary>
    /// Dialog popup view.
    /// </summary>
    public partial class DialogPopupView : BasePopupView
    {
        /// <summary>
        /// The tap action
        /// </summary>
        private Action tapped;

        /// <summary>
        /// The result block
        /// </summary>
        private Action<bool> resultBlock;        
       

        /// <summary>
        /// Type of the dialog.
        /// </summary>
        private DialogType dialogType;

        /// <summary>
        /// The default track color
        /// </summary>
        private Color DefaultTrackColor = Color.FromRgb(212, 229, 255);

        /// <summary>
        /// Gets or sets the dialog identifier.
        /// </summary>
        /// <value>
        /// The dialog identifier.
        /// </value>
        public Guid DialogId { get; set; }

        /// <summary>
        /// Download File Progress
        /// </summary>
        public Percentage Percentage { get; set; } = new Percentage() { Value = 0 };

        /// <summary>
        /// Initializes a new instance of the <see cref="DialogPopupView"/> class.
        /// </summary>
        public DialogPopupView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setups the view.
        /// </summary>
        /// <param name="title">The title.</param>
        /// <param name="message">The message.</param>
        /// <param name="description">The description.</param>
        /// <param name="accept">The accept.</param>
        /// <param name="reject">The reject.</param>
        /// <param name="dialogType">Type of the dialog.</param>
        /// <param name="textAlignment">The text alignment.</param>
        private void SetupView(string title, string message, string description, string accept, string reject = "", DialogType dialogType = DialogType.Plain, TextAlignment textAlignment = TextAlignment.Center)
        {
            // The chosen type is stored so the view can be set up again later; each case below
            // sets only the controls that type needs.
            this.dialogType = dialogType;
            switch (dialogType)
            {
                case DialogType.Plain:
                    linearIndicator.IsVisible = false;
                    labelPercentage.IsVisible = false;
                    break;
                case DialogType.Indeterminate:
                    linearIndicator.IsVisible = true;
                    labelPercentage.IsVisible = false;
                    linearIndicator.TrackColor = DefaultTrackColor;
                    break;
                // Any type other than Plain or Indeterminate starts as a determinate bar, showing
                // linearIndicator1 and a transparent track; the percentage label stays as the XAML
                // set it until the first state message arrives.
                default:
                    linearIndicator.IsIndeterminate = false;
                    linearIndicator.TrackColor = Color.Transparent;
                    linearIndicator1.IsVisible = true;
                    break;
            }

            labelTitleView.Text = title;
            labelTitleView.IsVisible = !string.IsNullOrEmpty(title);
            labelMsg.Text = message;
            labelMsg.HorizontalTextAlignment = textAlignment;
            labelDecs.Text = description;
            // Throws when description is null, because the string is enumerated directly; callers
            // must pass an empty string to hide the description. An empty string gives no
            // characters, so the label is hidden.
            labelDecs.IsVisible = description.ToArray().Any();
            if (!labelDecs.IsVisible)
                labelMsg.VerticalTextAlignment = TextAlignment.Center;

            // Progress dialogs never show buttons, and they close through tapped or by outside
            // code rather than through a choice.
            if (dialogType != DialogType.Plain)
            {
                buttonOk.IsVisible = false;
                buttonCancel.IsVisible = false;
            }

            // An empty accept keeps the OK caption the XAML set rather than clearing it.
            if (!string.IsNullOrEmpty(accept))
                buttonOk.Text = accept;

            // The cancel button is hidden unless reject text is given, so passing an empty reject
            // gives a single-button dialog.
            if (!string.IsNullOrEmpty(reject))
                buttonCancel.Text = reject;
            else
                buttonCancel.IsVisible = false;
        }

        /// <summary>
        /// Configures the dialog.
        /// </summary>
        /// <param name="title">The title.</param>
        /// <param name="message">The message.</param>
        /// <param name="description">The description.</param>
        /// <param name="accept">The accept.</param>
        /// <param name="reject">The reject.</param>
        /// <param name="resultBlock">The result block.</param>
        /// <param name="textAlignment">The text alignment.</param>
        public void ConfigureDialog(string title, string message, string description, string accept, string reject = "", Action<bool> resultBlock = null, TextAlignment textAlignment = TextAlignment.Center)
        {
            this.SetupView(title, message, description, accept, reject, DialogType.Plain, textAlignment);
            // The callback is stored after SetupView, and it stays in place when the dialog is set
            // up again through the other overload.
            this.resultBlock = resultBlock;
        }

        /// <summary>
        /// Configures the dialog.
        /// </summary>
        /// <param name="title">The title.</param>
        /// <param name="message">The message.</param>
        /// <param name="description">The description.</param>
        /// <param name="dialogType">Type of the dialog.</param>
        /// <param name="tapped">The tapped.</param>
        /// <param name="textAlignment">The text alignment.</param>
        public void ConfigureDialog(string title, string message, string description, DialogType dialogType = DialogType.Plain, Action tapped = null, TextAlignment textAlignment = TextAlignment.Center)
        {
            this.SetupView(title, message, description, "", "", dialogType, textAlignment);
            // Setting up through this overload leaves any earlier resultBlock in place, and OK
            // still invokes it.
            this.tapped = tapped;
        }

        /// <summary>
        /// Handles the Tapped event of the DialogTapped control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void DialogTapped(object sender, EventArgs e)
        {
            this.tapped?.Invoke();
        }

        /// <summary>
        /// Handles the Tapped event of the OkControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">
        /// The <see cref="EventArgs" /> instance containing the event data.
        /// </param>
        private async void Ok_Tapped(object sender, EventArgs e)
        {
            // The dialog is hidden before the callbacks run, so a callback that opens another
            // dialog does not collide with this one still on screen.
            await BaseViewModel.NavigationService.HideDialog();
            this.resultBlock?.Invoke(true);
            // The OK button also fires tapped, so a dialog set up through either overload reacts
            // to OK.
            this.tapped?.Invoke();
        }

        /// <summary>
        /// Handles the Tapped event of the CancelControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">
        /// The <see cref="EventArgs" /> instance containing the event data.
        /// </param>
        private async void Cancel_Tapped(object sender, EventArgs e)
        {
            await BaseViewModel.NavigationService.HideDialog();
            // Cancel reports false and, unlike OK, never fires tapped.
            this.resultBlock?.Invoke(false);
        }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        public void Init()
        {
            // Each Init must be paired with a call to Takedown; otherwise the messenger keeps
            // calling into a view that is no longer shown.
            GalraLio.AppMessenger.Subscribe<DialogStateChangedMessage>(StateChangeHandler);
        }

        /// <summary>
        /// Changes the message handler.
        /// </summary>
        /// <param name="obj">The object.</param>
        private void StateChangeHandler(DialogStateChangedMessage obj)
        {
            // Messages may arrive on a background thread, so every change to the controls is
            // marshalled to the UI thread.
            Device.BeginInvokeOnMainThread(() =>
            {
                if (obj.IsInderminate)
                {
                    linearIndicator.IsIndeterminate = true;
                    linearIndicator.TrackColor = DefaultTrackColor;
                    linearIndicator1.IsVisible = false;
                    labelPercentage.IsVisible = false;                    

                }
                else if (!obj.IsInderminate)
                {
                    linearIndicator.IsIndeterminate = false;
                    linearIndicator.TrackColor = Color.Transparent;
                    linearIndicator1.IsVisible = true;
                    labelPercentage.IsVisible = true;

                    linearIndicator.Progress = obj.Percentage;
                    // "##.00" always prints two decimals but drops a leading zero, so 42.5 shows
                    // as "42.50%" while 0.5 shows as ".50%". The same value is also assigned to
                    // Progress, so both the bar and the label read it as the same number.
                    labelPercentage.Text = string.Format("{0:##.00}%", obj.Percentage);                    
                }

                // Message and description are replaced on every update, so each message must carry
                // the full text to show, not only the part that changed.
                labelMsg.Text = obj.Message;
                labelDecs.Text = obj.Description;
                if (string.IsNullOrEmpty(obj.Description))
                    labelDecs.IsVisible = false;
                else
                    labelDecs.IsVisible = true;
            });
        }

        /// <summary>
        /// Takedowns this instance.
        /// </summary>
        public void Takedown()
        {
            GalraLio.AppMessenger.Unsubscribe<DialogStateChangedMessage>(StateChangeHandler);
        }

    }
}

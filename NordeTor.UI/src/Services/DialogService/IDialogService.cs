/*
 * Declares the popup contract: three message dialogs that differ in how the caller hears which
 * button was chosen, determinate and indeterminate progress dialogs, toasts, and Hide and HideAll
 * for dismissal.
 */
using System;
using System.Threading.Tasks;
using NordeTor.UI.Enums;
using Xamarin.Forms;

namespace NordeTor.UI.Services.DialogService
{
    /// <summary>
    /// Message dialogs, progress dialogs and toasts shown as popups over the main page. Each Show
    /// returns the Id of the page it showed.
    /// </summary>
    public interface IDialogService
    {
        Task<Guid> ShowMessage(string title, string message, string description, string accept, Action dialogTapped = null, TextAlignment textAlignment = TextAlignment.Center);
        /// <summary>
        /// Because buttons is a params array after an optional parameter, positional callers must
        /// pass textAlignment before listing their button labels.
        /// </summary>
        Task<Guid> ShowMessage(string title, string message, string description, Action<int> resultBlock, TextAlignment textAlignment = TextAlignment.Center, params string[] buttons);
        /// <summary>
        /// Two-button form whose resultBlock receives a bool rather than an index.
        /// </summary>
        Task<Guid> ShowMessage(string title, string message, string description, string accept, string reject, Action<bool> resultBlock, TextAlignment textAlignment = TextAlignment.Center);
        /// <summary>
        /// Unlike the message forms, the progress forms take no button labels, only an optional tap
        /// callback.
        /// </summary>
        Task<Guid> ShowDeterminate(string title, string message, string description, Action tapped = null, TextAlignment textAlignment = TextAlignment.Center);
        Task<Guid> ShowInderminate(string title, string message, string description, Action tapped = null, TextAlignment textAlignment = TextAlignment.Center);
        Task Hide();
        Task HideAll();
        Task<Guid> ShowToast(string message, ToastType toastType, ToastDuration toastDuration = ToastDuration.Medium, string icon = "", IconType iconType = IconType.FontAwesome, ToastPosition toastPosition = ToastPosition.Bottom);
    }
}

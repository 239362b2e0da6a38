/*
 * Shows and dismisses popup dialogs and toasts on top of the main page through the
 * Rg.Plugins.Popup navigation stack. Each public Show method starts a thread-pool task, moves page
 * creation onto the UI thread, builds a DialogPage or ToastPage by reflection, pushes it through
 * PushPopup and completes with that page's Id once the push finishes. Hide pops the top popup and
 * HideAll empties the stack. Every push shares the _isPushPopupIsInProgress flag, so only one push
 * runs at a time.
 */
using System;
using System.Threading.Tasks;
using NordeTor.BL.Helpers;
using NordeTor.UI.Enums;
using NordeTor.UI.Popups;
using NordeTor.UI.Services.DialogService;
using NordeTor.UI.Services.NavigationService;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace NordeTor.UI.Services.DialogService
{
    public class DialogService : IDialogService
    {
        private readonly INavigationService _navigationService;
        /// <summary>
        /// Set while a push is being awaited; a second push requested during that time returns at
        /// once without showing its page, and its caller still receives that page's Id.
        /// </summary>
        bool _isPushPopupIsInProgress = false;

        public DialogService(INavigationService navigationService)
        {
            _navigationService = navigationService;
        }

        /// <summary>
        /// The page must be a PopupPage, because it is cast before the push.
        /// </summary>
        private async Task PushPopup(Page newPage)
        {
            if (_isPushPopupIsInProgress) return;
            _isPushPopupIsInProgress = true;
            // The finally resets the flag even if the push throws, so a failed push does not block
            // every later one.
            try
            {
                await _navigationService.GetMainPage().Navigation.PushPopupAsync((PopupPage)newPage);
            }
            finally 
            {
                _isPushPopupIsInProgress = false;
            }
        }

        /// <summary>
        /// Pops only when the stack is non-empty; any error is logged and swallowed, so Hide still
        /// completes normally.
        /// </summary>
        private async Task PopPopup()
        {
            try
            {
                if (PopupNavigation.Instance.PopupStack.Count != 0)
                {
                    await _navigationService.GetMainPage().Navigation.PopPopupAsync();
                }
            }
            catch (Exception ex)
            {
                ApplicationLogger._LogInfo("DialogService.PopPopup(): Failed to PopPopupAsync()");
                ApplicationLogger._LogError(ex.ToString(), "");
            }
        }

        /// <summary>
        /// Pops repeatedly until the popup stack reports zero entries; unlike PopPopup it catches
        /// nothing, so a failure here reaches HideAll.
        /// </summary>
        private async Task PopAllPopup()
        {
            if (PopupNavigation.Instance.PopupStack.Count == 0)
            {
                return;
            }

            do
            {
                await _navigationService.GetMainPage().Navigation.PopPopupAsync();
            } while (PopupNavigation.Instance.PopupStack.Count > 0);
        }

        public Task<Guid> ShowMessage(string title, string message, string description,
            string accept, Action dialogTapped, TextAlignment textAlignment = TextAlignment.Center)
        {
            // The TaskCompletionSource carries the result of the UI-thread callback back to this
            // task, which completes only after the page has been pushed.
            return Task.Run(async () =>
            {
                var completionSource = new TaskCompletionSource<Guid>();
                Device.BeginInvokeOnMainThread(async () =>
                {
                    var parameters = new object[] { title, message, "", DialogType.Plain, dialogTapped, textAlignment};
                    // Activator picks the DialogPage constructor whose parameter types match this
                    // array, so the order and types of its elements must stay in line with that
                    // constructor.
                    Page newPage = (Page)Activator.CreateInstance(typeof(DialogPage), parameters);
                    var id = newPage.Id;
                    await PushPopup(newPage);
                    completionSource.SetResult(id);
                });
                return await completionSource.Task;
            });

        }


        /// <summary>
        /// The button captions and the int-taking resultBlock are handed to DialogPage together,
        /// with the captions in the array's fourth slot.
        /// </summary>
        public Task<Guid> ShowMessage(string title, string message, string description, Action<int> resultBlock, TextAlignment textAlignment = TextAlignment.Center, params string[] buttons)
        {
            return Task.Run(async () =>
            {
                var completionSource = new TaskCompletionSource<Guid>();
                Device.BeginInvokeOnMainThread(async () =>
                {
                    var parameters = new object[] { title, message, "", buttons, resultBlock, textAlignment};
                    Page newPage = (Page)Activator.CreateInstance(typeof(DialogPage), parameters);
                    var id = newPage.Id;
                    await PushPopup(newPage);
                    completionSource.SetResult(id);
                });
                return await completionSource.Task;
            });
        }

        public Task<Guid> ShowMessage(string title, string message, string description,
            string accept, string reject, Action<bool> resultBlock, TextAlignment textAlignment = TextAlignment.Center)
        {
            return Task.Run(async () =>
            {

                // With a reject caption, a two-button page is built and given resultBlock;
                // otherwise the call falls back to the single-button overload with no tap
                // callback, and resultBlock is not passed on.
                if (!string.IsNullOrEmpty(reject))
                {
                    var completionSource = new TaskCompletionSource<Guid>();
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        var parameters = new object[] { title, message, "", accept, reject, resultBlock, textAlignment};
                        Page newPage = (Page)Activator.CreateInstance(typeof(DialogPage), parameters);
                        var id = newPage.Id;
                        await PushPopup(newPage);
                        completionSource.SetResult(id);
                    });
                    return await completionSource.Task;
                }
                else
                {
                    var id = await ShowMessage(title, message, description, accept, null, textAlignment);
                    // Wraps the already known Id in a completed source so that both branches
                    // return it the same way.
                    var completionSource = new TaskCompletionSource<Guid>();
                    completionSource.SetResult(id);

                    return await completionSource.Task;
                }
            });
        }

        /// <summary>
        /// ShowDeterminate and ShowInderminate differ only in the DialogType value given to
        /// DialogPage, and unlike the ShowMessage overloads they pass description through.
        /// </summary>
        public Task<Guid> ShowDeterminate(string title, string message, string description, Action tapped = null, TextAlignment textAlignment = TextAlignment.Center)
        {
            return Task.Run(async () =>
           {
               var completionSource = new TaskCompletionSource<Guid>();

               Device.BeginInvokeOnMainThread(async () =>
               {
                   
                   var parameters = new object[] { title, message, description, DialogType.Determinate, tapped, textAlignment};
                   Page newPage = (Page)Activator.CreateInstance(typeof(DialogPage), parameters);
                   var id = newPage.Id;
                   await PushPopup(newPage);
                   completionSource.SetResult(id);
               });

               return await completionSource.Task;
           });
        }

        public Task<Guid> ShowInderminate(string title, string message, string description, Action tapped = null, TextAlignment textAlignment = TextAlignment.Center)
        {
            return Task.Run(async () =>
            {
                var completionSource = new TaskCompletionSource<Guid>();
                // The parameter array is built here on the worker thread; only page creation and
                // the push run on the UI thread.
                var parameters = new object[] { title, message, description, DialogType.Indeterminate, tapped, textAlignment };
                Device.BeginInvokeOnMainThread(async () =>
           {

               Page newPage = (Page)Activator.CreateInstance(typeof(DialogPage), parameters);
               var id = newPage.Id;
               await PushPopup(newPage);
               completionSource.SetResult(id);
           });

                return await completionSource.Task;
            });
        }

        public Task Hide()
        {
            return Task.Run(async() =>
            {
                // Completes only after PopPopup returns, so awaiting Hide means the top popup has
                // been popped or the failure has been logged.
                var completionSource = new TaskCompletionSource<bool>();
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await PopPopup();
                    completionSource.SetResult(true);
                });

                await completionSource.Task;
            });
        }

        public Task HideAll()
        {
            return Task.Run(async () =>
            {
                var completionSource = new TaskCompletionSource<bool>();
                Device.BeginInvokeOnMainThread(async () =>
                {
                    // Errors go through SetException so that whoever awaits HideAll sees them;
                    // without this the exception would escape the async lambda and the awaited
                    // task would never complete.
                    try
                    {
                        await PopAllPopup();
                        completionSource.SetResult(true);
                    }
                    catch (Exception ex)
                    {
                        completionSource.SetException(ex);
                    }
                });

                await completionSource.Task;
            });
        }

        public Task<Guid> ShowToast(string message, ToastType toastType, ToastDuration toastDuration = ToastDuration.Medium, string icon = "", IconType iconType = IconType.FontAwesome, ToastPosition toastPosition = ToastPosition.Bottom)
        {
            return Task.Run(async () =>
            {
                var completionSource = new TaskCompletionSource<Guid>();

                Device.BeginInvokeOnMainThread(async () =>
                {
                    // The order must match a ToastPage constructor that takes the message, toast
                    // type, duration, icon, icon type and position.
                    var parameters = new object[] { message, toastType, toastDuration, icon, iconType, toastPosition};
                    Page newPage = (Page)Activator.CreateInstance(typeof(ToastPage), parameters);
                    var id = newPage.Id;
                    await PushPopup(newPage);
                    completionSource.SetResult(id);
                });

                return await completionSource.Task;
            });
        }

    }
}

/*
 * Serves as a shared base for view models. Navigation and dialog services are looked up from the
 * Bootstrapper container on each use, and the constructor wires BackCommand to backward
 * navigation. Derived classes override the empty lifecycle hooks. The analytics helpers copy event
 * parameters into a new dictionary before passing them to TelnotroAnalyticService, and a
 * lock-based callback serializes access to collections.
 */
using LightInject;
using NordeTor.UI.Services.AnalyticsService;
using NordeTor.UI.Services.DialogService;
using NordeTor.UI.Services.NavigationService;
using NordeTor.UI.Utilities;
using LorraVex.Common;
using Syncfusion.DataSource.Extensions;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Input;

namespace NordeTor.UI.ViewModels
{
    public class BaseViewModel : ObservableObject, IViewModel, IDisposable
    {
        /// <summary>
        /// Each read resolves the service from the container again, so the view model keeps no
        /// reference to it.
        /// </summary>
        public static INavigationService NavigationService => Bootstrapper.Container.GetInstance<INavigationService>();

        public static IDialogService DialogService => Bootstrapper.Container.GetInstance<IDialogService>();

        public ICommand BackCommand { get; set; }

        public BaseViewModel()
        {
            BackCommand = new Command(BackButtonTapped);
        }

        private void BackButtonTapped(object obj)
        {
            NavigationService.NavigateBack();
        }

        protected void RecordEvent(string eventName, string pageName, Dictionary<string, string> extraParameters = null)
        {
            var serviceFactory = Bootstrapper.Container.GetInstance<TelnotroAnalyticService>();

            // The page name is added under the Scene key first, so an extra parameter with that
            // same key makes Dictionary.Add throw ArgumentException.
            var parameters = new Dictionary<string, string>
            {
                {AnalyticsConstants.Scene, pageName}
            };

            if (extraParameters != null)
                extraParameters.ForEach(p => parameters.Add(p.Key, p.Value));

            serviceFactory.RecordEvent(eventName, parameters);
        }

        protected void RecordEvent(string eventName, Dictionary<string, string> extraParameters = null)
        {
            var serviceFactory = Bootstrapper.Container.GetInstance<TelnotroAnalyticService>();

            var parameters = new Dictionary<string, string>();

            if (extraParameters != null)
                extraParameters.ForEach(p => parameters.Add(p.Key, p.Value));

            serviceFactory.RecordEvent(eventName, parameters);
        }

        /// <summary>
        /// Throws FileNotFoundException when the directory is absent and returns silently
        /// otherwise.
        /// </summary>
        protected void CheckIfFolderExists(string directory)
        {
            if (!Directory.Exists(directory))
            {
                throw new FileNotFoundException("The source file for zipping was not found");
            }
        }

        protected async Task HideDialog()
        {
            await DialogService.Hide();
        }

        public virtual void Takedown()
        {
        }

        public virtual void OnAppearing()
        {
        }

        public virtual void OnDisAppearing()
        {
        }

        public virtual void Dispose()
        {
        }

        /// <summary>
        /// Returns an already completed task, so awaiting it in a derived class that does not
        /// override it finishes at once.
        /// </summary>
        public virtual Task InitializeAsync()
        {
            return Task.FromResult(false);
        }

        /// <summary>
        /// Runs accessMethod while holding a lock on the collection object, so any other code
        /// locking that same instance waits; a null accessMethod does nothing.
        /// </summary>
        protected void ObservableCollectionCallback(IEnumerable collection, object context, Action accessMethod, bool writeAccess)
        {
            lock (collection)
            {
                accessMethod?.Invoke();
            }
        }
    }
}

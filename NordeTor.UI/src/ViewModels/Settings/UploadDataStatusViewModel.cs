/*
 * View model for the upload status screen, built on the upload queue taken from
 * UploadReadoutService. It opens the queue popup, deletes queued items and tracks storage
 * permission. GrantStoragePermission requests the permission, then ManageStoragePermission reads
 * the current status and, when it is not granted, asks whether a rationale should be shown. The
 * queue is told to proceed only after the permission is granted.
 */
using NordeTor.UI.Constants;
using NordeTor.UI.Interfaces;
using NordeTor.UI.Services.PermissionService;
using NordeTor.UI.Services.ReadoutUploadFileService;
using NordeTor.UI.Utilities;
using System;
using System.Threading.Tasks;
using LightInject;
using NordeTor.UI.ViewModels.DeviceDetails;
using NordeTor.UI.Services;
using NordeTor.UI.Services.NavigationService;
using NordeTor.UI.Resources;
using NordeTor.UI.Enums;
using System.Windows.Input;

namespace NordeTor.UI.ViewModels.Settings {
  public class UploadDataStatusViewModel : BaseViewModel {
    #region Backing Fields
    ReadoutUploadFileQueue _readoutUploadFileQueue;
    QueuedUploadReadoutFile _currentUploadFileInProcess;
    string _currentStatusOfTheQueue;
    bool _shouldShowRationale;
    readonly IPermissionService _permissionService;
    readonly IPlatformService _platformService;
    bool _hasStoragePermission;
    #endregion

    public UploadDataStatusViewModel(UploadReadoutService uploadReadoutService, IPermissionService permissionService, IPlatformService platformService) {
      // The queue instance comes from the service, so changes to it are seen wherever that service
      // is used.
      ReadoutUploadFileQueue = uploadReadoutService.ReadoutUploadFileService;
      //shares teh same instance that manages the data in queue

      ShowUploadQueuedCommand = new Command((args) => ShowUploadQueued(args));
      DeleteQueuedItemCommand = new Command(DeleteQueuedItem);
      GrantStoragePermissionCommand = new Command(GrantStoragePermission);
      OpenPermissonsSettingsCommand = new Command(OpenPermissonsSettings);
      _permissionService = permissionService;
      _platformService = platformService;
    }

    #region Properties

    public ReadoutUploadFileQueue ReadoutUploadFileQueue {
      get { return _readoutUploadFileQueue; }
      set { SetProperty(ref _readoutUploadFileQueue, value); }
    }

    public bool HasStoragePermission {
      get { return _hasStoragePermission; }
      set { SetProperty(ref _hasStoragePermission, value); }
    }

    public bool ShouldShowRationale {
      get { return _shouldShowRationale; }
      set { SetProperty(ref _shouldShowRationale, value); }
    }

    public ICommand GrantStoragePermissionCommand { get; private set; }

    public ICommand ShowUploadQueuedCommand { get; }

    public ICommand DeleteQueuedItemCommand { get; }

    public ICommand OpenPermissonsSettingsCommand { get; }
    #endregion

    #region Methods

    private void DeleteQueuedItem(object args) {
      var itemToBeRemoved = args as QueuedUploadReadoutFile;
      // args must be a QueuedUploadReadoutFile. An item that is uploading needs confirmation
      // before removal; any other item is removed at once.
      if (itemToBeRemoved.Status == QueuedUploadReadoutFileStatus.Uploading) {
        DialogService.ShowMessage(AppResources.TitleConfirm, string.Format(AppResources.MessageReadoutUploadDeleteConfirmation, itemToBeRemoved.FileName), "", AppResources.ButtonYes, AppResources.ButtonNo, (bool result) => {
          // Removal happens only when the dialog returns true; any other answer leaves the item
          // queued.
          if (result) {
            ReadoutUploadFileQueue.RemoveQueuedItem(itemToBeRemoved);
          }
        });
      } else {
        ReadoutUploadFileQueue.RemoveQueuedItem(itemToBeRemoved);
      }
    }

    async Task ShowUploadQueued(object obj) {
      // The navigation service is resolved from the container on each call, and this view model is
      // passed to the popup as its parameter.
      var navigationService = Bootstrapper.Container.GetInstance<INavigationService>();
      await navigationService.NavigateToAsync("UploadReadoutFileQueuePopup", DisplayType.Popup, this);
    }

    async void GrantStoragePermission(object obj) {
      // The request result is stored first, then ManageStoragePermission re-reads the status so
      // both flags reflect the platform's current state.
      HasStoragePermission = await _permissionService.RequestPermissionAsync(AppPermission.Storage);
      await ManageStoragePermission();
      if (HasStoragePermission) {
        //initiate upload
        await ReadoutUploadFileQueue.OnStoragePermissionGranted();
      }
    }
    #endregion

    #region Public Method

    public async Task ManageStoragePermission() {
      var status = await _permissionService.CurrentPermissionStatus(AppPermission.Storage);
      HasStoragePermission = status == AppPermissionStatus.Granted;
      // ShouldShowRationale is refreshed only when permission is missing; once granted, it keeps
      // its last value.
      if (!HasStoragePermission) {
        ShouldShowRationale = await _permissionService.ShouldShowRationale(AppPermission.Storage);
      }
    }
    #endregion

    #region Private Methods

    /// <summary>
    /// The outcome of changes made in the settings screen is not read here; ManageStoragePermission
    /// must run again to update the flags.
    /// </summary>
    private void OpenPermissonsSettings(object obj) {
      _platformService.OpenPermissionsSettings();
    }
    #endregion
  }
}

using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using NordeTor.BL.Interfaces;
using NordeTor.BL.Models;
using Command = NordeTor.UI.Utilities.Command;

namespace NordeTor.UI.ViewModels
{
    /// <summary>
    /// One row of the file picker: a folder to open or a data file to pick.
    /// </summary>
    public class FilePickerItem
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public string RelativePath { get; set; }
        public bool IsFolder { get; set; }
        public string Option => Name;
        public string OptionKey => Name;
        public string OptionDescription => Description;
        public bool IsDescriptionVisible => !string.IsNullOrEmpty(Description);
        /// <summary>A slash for a folder, the font's file glyph for a file.</summary>
        public string Icon => IsFolder ? "/" : "\uE91F";
    }

    /// <summary>
    /// Lists the folders and data files under the app's file folder, one folder at a time. A
    /// picked file is read and handed out through FileSelected; closing hands out nothing.
    /// Either way the popup closes.
    /// </summary>
    public class FilePickerPopupViewModel : BaseViewModel
    {
        private readonly IFileService _fileService;
        private string _currentFolder = string.Empty;

        public FilePickerPopupViewModel(IFileService fileService)
        {
            _fileService = fileService;
            BackButtonCommand = new Command(() => OpenFolder(Path.GetDirectoryName(_currentFolder) ?? string.Empty));
            FilePickerClosed = new Command(async () => await FileSelectedHandler(null));
        }

        /// <summary>Raised with the picked file's bytes and name, or null when closed without a pick.</summary>
        public event EventHandler<FilePickerEventArgs> FileSelected;

        public ObservableCollection<FilePickerItem> Files { get; } = new ObservableCollection<FilePickerItem>();

        public string Breadcrumbs => string.IsNullOrEmpty(_currentFolder) ? "/" : "/" + _currentFolder.Replace('\\', '/');

        public bool IsBackButtonVisible => !string.IsNullOrEmpty(_currentFolder);

        public bool IsHOBOFilePresent => Files.Count > 0;

        public bool IsEmpty => Files.Count == 0;

        public ICommand BackButtonCommand { get; }

        public ICommand FilePickerClosed { get; }

        public override Task InitializeAsync()
        {
            OpenFolder(string.Empty);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Lists the subfolders, then the data files, of the folder (relative to the app's file
        /// folder).
        /// </summary>
        public void OpenFolder(string relativeFolder)
        {
            _currentFolder = relativeFolder ?? string.Empty;
            Files.Clear();
            var directory = Path.Combine(_fileService.GetRootFolderPath(), _currentFolder);
            if (Directory.Exists(directory))
            {
                foreach (var folder in Directory.GetDirectories(directory).OrderBy(d => d))
                    Files.Add(new FilePickerItem { Name = Path.GetFileName(folder), RelativePath = Path.Combine(_currentFolder, Path.GetFileName(folder)), IsFolder = true });
            }
            foreach (var file in _fileService.GetAllFiles(_currentFolder))
                Files.Add(new FilePickerItem { Name = Path.GetFileName(file), Description = File.Exists(file) ? File.GetLastWriteTime(file).ToString("g") : string.Empty, RelativePath = Path.Combine(_currentFolder, Path.GetFileName(file)) });

            OnPropertyChanged(nameof(Breadcrumbs));
            OnPropertyChanged(nameof(IsBackButtonVisible));
            OnPropertyChanged(nameof(IsHOBOFilePresent));
            OnPropertyChanged(nameof(IsEmpty));
        }

        /// <summary>
        /// A folder opens; a file is read and handed out; null closes the picker without a file.
        /// </summary>
        public async Task FileSelectedHandler(object item)
        {
            var picked = item as FilePickerItem;
            if (picked != null && picked.IsFolder)
            {
                OpenFolder(picked.RelativePath);
                return;
            }

            await NavigationService.NavigateBack();
            FileSelected?.Invoke(this, picked == null ? null : new FilePickerEventArgs(_fileService.ReadFile(picked.RelativePath), picked.Name));
        }
    }
}

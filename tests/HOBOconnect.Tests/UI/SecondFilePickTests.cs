/*
 * Opens two data files in turn through the viewer's open command, the picker popup page and a tap
 * on each file's row. Both files hold identical bytes and differ only in name, so the viewer's
 * FileName is what shows which file is open. The picker view model is registered in the container
 * so that the popup the navigation service opens resolves this same instance, the one the viewer
 * listens to.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using HOBOconnect.Tests.BL;
using HOBOconnect.Tests.LorraVex;
using LightInject;
using NordeTor.UI.Popups;
using NordeTor.UI.Services.NavigationService;
using NordeTor.UI.ViewModels;
using NordeTor.UI.ViewModels.HoboFileViewer;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xunit;

namespace HOBOconnect.Tests.UI
{
    [Collection("Test collection for HOBOconnect.Tests.LorraVex.MockLoggerTests")]
    public class SecondFilePickTests
    {
        /// <summary>
        /// Select HOBO File opens the picker popup again after a file is open; the row tapped there
        /// closes it and opens that second file in place of the first.
        /// </summary>
        [Fact]
        public async Task ASecondFilePicked_OpensInPlaceOfTheFirst()
        {
            var container = UISession.Start();
            var navigation = container.GetInstance<INavigationService>();
            Application.Current.MainPage = navigation.InitializeNavigation(new List<INavigationPage>
            {
                new NavigationTabPage { Page = typeof(TabbedPage), ViewModel = typeof(BaseViewModel) },
            }).GetMainPage();
            // Without this mapping, navigating to the picker view model would have no page to
            // show.
            navigation.ConfigureMapping(typeof(FilePickerPopupViewModel), typeof(FilePickerPopupPage));
            var files = new TempFileService();
            File.WriteAllBytes(Path.Combine(files.RootDirectory, "20122401.hobo"), DataFileTests.Mx2201File());
            File.WriteAllBytes(Path.Combine(files.RootDirectory, "20122402.hobo"), DataFileTests.Mx2201File());
            var picker = new FilePickerPopupViewModel(files);
            container.RegisterInstance(picker);
            var viewer = new HOBOFileViewerViewModel(files, picker);

            foreach (var name in new[] { "20122401.hobo", "20122402.hobo" })
            {
                viewer.OpenDataFileCommand.Execute(null);
                // Waits until the picker page is on top and its list holds both files, as the row
                // index below needs the full list.
                UISession.WaitFor(() => PopupNavigation.Instance.PopupStack.LastOrDefault() is FilePickerPopupPage && picker.Files.Count == 2, 10);
                var list = PopupNavigation.Instance.PopupStack.OfType<FilePickerPopupPage>().Last().FindByName<ListView>("channelList");
                // The row is found by name rather than by a fixed position, because the order of
                // picker.Files is not assumed.
                var row = picker.Files.IndexOf(picker.Files.Single(f => f.Name == name));
                // NotifyRowTapped is given the templated cell at that index, the same pair a real
                // tap on the list view passes.
                list.NotifyRowTapped(row, ((ITemplatedItemsView<Cell>)list).TemplatedItems[row]);
                // On the second pass FileName must turn to the second name, which shows that the
                // new file replaced the first.
                UISession.WaitFor(() => viewer.FileName == name && viewer.IsHoboFileOpened && !viewer.IsChartRefresing, 10);
            }
            // Every picker popup opened along the way must have closed itself.
            Assert.Empty(PopupNavigation.Instance.PopupStack);
        }
    }
}

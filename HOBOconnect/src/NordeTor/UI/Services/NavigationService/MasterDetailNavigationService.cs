/*
 * Hosts the desktop layout, a DesktopMainPage whose detail pane swaps between registered sections.
 * InitializeNavigation stores the section list, builds the master page bound to MainViewModel and
 * shows the devices section. JumpToSection later picks a section by its list index. Each section
 * page gets its view model and lifecycle behaviour, is wrapped in a NavigationPage and, unless
 * opted out, is cached for reuse.
 */
using NordeTor.UI.Services.NavigationService;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace NordeTor.UI.Services.NavigationService
{
	public class MasterDetailNavigationService : NavigationService
	{
		/// <summary>
		/// Keyed by view model type, not page type. The stored value is the wrapping
		/// NavigationPage, so a revisited section keeps its navigation stack.
		/// </summary>
		private readonly Dictionary<Type, Page> _cachedPages = new Dictionary<Type, Page>();

		#region Properties
		private IList<INavigationPage> _navigationPages;

		public IList<INavigationPage> NavigationPages
		{
			// Returns a copy, so callers cannot change the registered sections.
			get => _navigationPages.ToList();
		}

		private MasterDetailPage MasterDetailPage;

		#endregion

		#region Methods
		private void ChangeDetaiPage(Type pageType)
		{
			// The type must be registered; otherwise detailPage is null and the next line throws.
			var detailPage = _navigationPages.FirstOrDefault(p => p.Page.Equals(pageType));
			var instance = GetPageInstance(detailPage.Page,detailPage.ViewModel);

			MasterDetailPage.Detail = instance;
		}

		public override INavigationService InitializeNavigation(IEnumerable<INavigationPage> navigationPages)
		{
			_navigationPages = navigationPages.ToList();


			MasterDetailPage = (MasterDetailPage)Activator.CreateInstance(typeof(HOBOconnect.Pages.DesktopMainPage));
			MasterDetailPage.BindingContext = GetViewModelInstance(typeof(HOBOconnect.ViewModels.MainViewModel));

			ChangeDetaiPage(typeof(NordeTor.UI.Pages.DevicesPage));

			MainPage = new NavigationPage(MasterDetailPage);

			return this;
		}

		public override void JumpToSection(int index)
		{
			var page = _navigationPages[index];
			ChangeDetaiPage(page.Page);
		}


		#endregion

		private Page GetPageInstance(Type typeOfPage,Type ViewModelType)
		{
			if (_cachedPages.ContainsKey(ViewModelType))
				return _cachedPages[ViewModelType];

			// Get an instance of the Page 
			Page page = (Page)Activator.CreateInstance(typeOfPage);


			// Create an instance of VMBase for this Page type
			page.BindingContext = GetViewModelInstance(ViewModelType);

			// Add behavior for PageLifeCycleAwareBehavior for LifeCycleAware		
			page.Behaviors.Add(new Behaviors.PageLifeCycleAwareBehavior());

			//Create a Navigation Page
			NavigationPage navigationPage = new NavigationPage(page);

			if (ShouldCachePage(typeOfPage))
				_cachedPages.Add(ViewModelType, navigationPage);

			return navigationPage;
		}

		private bool ShouldCachePage(Type typeOfPage)
		{
			var cacheAtribute = Attribute.GetCustomAttribute(typeOfPage, typeof(DisableCacheAttribute));
			return cacheAtribute == null;
		}
	}
}

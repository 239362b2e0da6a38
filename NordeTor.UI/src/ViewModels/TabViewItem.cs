using System;

namespace NordeTor.UI.ViewModels
{
    /// <summary>One tab of a tab view: the view to make, the view model it binds and its menu entry.</summary>
    public class TabViewItem
    {
        public Type TabViewType { get; set; }

        public object TabViewViewmodel { get; set; }

        public Models.MenuItem MenuItem { get; set; }
    }
}

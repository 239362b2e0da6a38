/*
 * Shows and hides a toolbar item by adding it to or removing it from its parent page's
 * ToolbarItems whenever IsVisible changes.
 */
using System;
using Xamarin.Forms;
using System.Linq.Expressions;

namespace NordeTor.UI.Controls.Components
{
    /// <summary>
    /// Implementation of a toolbar item, but allows you to bind the isvisible property. 
    /// </summary>
    public class TelnotroBindableToolbarItem : ToolbarItem
    {

        /// <summary>
        /// Defaults to true, and each change runs OnIsVisibleChanged.
        /// </summary>
        public static readonly BindableProperty IsVisibleProperty =
            BindableProperty.Create(nameof(IsVisible), typeof(Boolean), typeof(TelnotroBindableToolbarItem), true, BindingMode.TwoWay, null, OnIsVisibleChanged);


        public Boolean IsVisible
        {
            get { return (Boolean)this.GetValue(IsVisibleProperty); }
            set { this.SetValue(IsVisibleProperty, value); }
        }

        private static void OnIsVisibleChanged(BindableObject bindable, object oldvalue, object newvalue)
        {
            TelnotroBindableToolbarItem toolbaritem = bindable as TelnotroBindableToolbarItem;

            // A change made before the item has a parent is ignored.
            if (toolbaritem == null || toolbaritem.Parent == null) return;

            // The parent must be a ContentPage, or this cast throws.
            var toolbaritems = ((ContentPage)toolbaritem.Parent).ToolbarItems;


            // The Contains checks stop a duplicate add or the removal of an absent item. The
            // change is queued to the main thread, so the list updates after this method returns.
            if ((Boolean)newvalue && !toolbaritems.Contains(toolbaritem))
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    toolbaritems.Add(toolbaritem);
                });
            }
            else if (!(Boolean)newvalue && toolbaritems.Contains(toolbaritem))
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    toolbaritems.Remove(toolbaritem);
                });
            }
        }
    }
}

/*
 * Replaces the renderer for every CollectionView so the list does not take over a gesture whose
 * first move is more horizontal than vertical, leaving such swipes to child views. The touch state
 * lives in four fields, and each Down event resets it.
 */
using System;
using Android.Content;
using Android.Views;
using NordeTor.UI.Controls.Components;
using NordeTor.UI.Droid.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms.PlatformConfiguration;
using Application = Android.App.Application;

[assembly: ExportRenderer(typeof(CollectionView), typeof(CustomCollectionViewRenderer))]
namespace NordeTor.UI.Droid.Renderers
{
    public class CustomCollectionViewRenderer : CollectionViewRenderer
    {
        bool IsPanning;
        bool IsDetermined;
        double X;
        double Y;
        public CustomCollectionViewRenderer(Context context) : base(context) 
        {           
        }

        protected override void OnElementChanged(ElementChangedEventArgs<ItemsView> elementChangedEvent)
        {
            base.OnElementChanged(elementChangedEvent);
        }

        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            double vectorY = 0;
            if (ev.Action == MotionEventActions.Down)
            {
                IsPanning = false;
                IsDetermined = false;
                X = ev.GetX();
                Y = ev.GetY();
            }
            else if (ev.Action == MotionEventActions.Move && !IsDetermined)
            { 
                // Direction is decided once, on the first Move after Down, and later moves keep
                // that choice. Example: a first move of 30 px across and 10 px down sets
                // IsPanning.
                IsDetermined = true;
                double vectorX = Math.Abs(ev.GetX() - X);
                vectorY = Math.Abs(ev.GetY() - Y);
                if (vectorX > vectorY)
                {
                    IsPanning = true;
                }
            }
            // A horizontal gesture returns false, so children keep the touch; otherwise the base
            // rule decides, including vertical scrolling.
            return IsDetermined && IsPanning ? !IsPanning : base.OnInterceptTouchEvent(ev); 
        }

    }
}

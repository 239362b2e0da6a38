/*
 * Android side of a Xamarin.Forms effect that turns native click and long click events into the
 * commands and parameters stored in LongPressEffect attached properties. OnAttached subscribes
 * both handlers to the native control, or to the container when the element has no control, and
 * OnDetached removes them from the same view. The _attached flag keeps a second attach from adding
 * the handlers twice and a second detach from removing them again.
 */
using System;
using Android.Views;
using NordeTor.UI.Droid.Effects;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace NordeTor.UI.Droid.Effects
{
    public class AndroidLongPressEffect : PlatformEffect
    {
        private bool _attached;

        public static void Initialize()
        {
        }
        protected override void OnAttached()
        {
            if (!_attached)
            {
                if (Control != null)
                {
                    // Long clicks are only raised for long-clickable views, so this must be set
                    // for the LongClick handler to fire.
                    Control.LongClickable = true;
                    Control.LongClick += Control_LongClick;
                    Control.Click += Control_Click;
                }
                else
                {
                    Container.LongClickable = true;
                    Container.LongClick += Control_LongClick;
                    Container.Click += Control_Click;
                }
                _attached = true;
            }
        }

        private void Control_Click(object sender, EventArgs e)
        {
            // When no command is set the getter returns null and ?. skips the call; the parameter
            // is read fresh on each click.
            NordeTor.UI.Effects.LongPressEffect.GetClickCommand(Element)?.Execute(NordeTor.UI.Effects.LongPressEffect.GetClickCommandParameter(Element));
        }

        private void Control_LongClick(object sender, Android.Views.View.LongClickEventArgs e)
        {
            NordeTor.UI.Effects.LongPressEffect.GetLongPressCommand(Element)?.Execute(NordeTor.UI.Effects.LongPressEffect.GetLongPressCommandParameter(Element));
        }
        protected override void OnDetached()
        {
            if (_attached)
            {
                if (Control != null)
                {
                    Control.LongClickable = true;
                    Control.LongClick -= Control_LongClick;
                    Control.Click -= Control_Click;
                }
                else
                {
                    Container.LongClickable = true;
                    Container.LongClick -= Control_LongClick;
                    Container.Click -= Control_Click;
                }
                _attached = false;
            }
        }
    }
}

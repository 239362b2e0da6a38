/*
 * Holds the commands and parameters for a tap and a long press as attached properties on any
 * element. The platform effect registered under the name passed to the base constructor reads
 * them. Setting these properties does not add the effect, so an element needs a LongPressEffect in
 * its Effects as well as the properties set.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace NordeTor.UI.Effects
{
    /// <summary>
    /// Routing effect whose attached commands the platform effect runs on a tap (ClickCommand) and
    /// on a long press (LongPressCommand), each with its own parameter.
    /// </summary>
    public class LongPressEffect : RoutingEffect
    {
        /// <summary>
        /// Xamarin resolves a routing effect as the resolution group name plus the effect name,
        /// here "NordeTor" and "LongPressEffect", and both must match the platform registration.
        /// </summary>
        public LongPressEffect() : base("NordeTor.LongPressEffect")
        {
        }

        /// <summary>
        /// All four properties default to null. The parameters are typed as object, so any value,
        /// including a bound item, can be handed to its command.
        /// </summary>
        public static readonly BindableProperty LongPressCommandProperty = BindableProperty.CreateAttached("LongPressCommand", typeof(ICommand), typeof(LongPressEffect), null);
        public static readonly BindableProperty LongPressCommandParameterProperty = BindableProperty.CreateAttached("LongPressCommandParameter", typeof(object), typeof(LongPressEffect), null);
        public static readonly BindableProperty ClickCommandProperty = BindableProperty.CreateAttached("ClickCommand", typeof(ICommand), typeof(LongPressEffect), null);
        public static readonly BindableProperty ClickCommandParameterProperty = BindableProperty.CreateAttached("ClickCommandParameter", typeof(object), typeof(LongPressEffect), null);

        public static ICommand GetLongPressCommand(BindableObject view) => (ICommand)view.GetValue(LongPressCommandProperty);
        public static void SetLongPressCommand(BindableObject view, ICommand value) => view.SetValue(LongPressCommandProperty, value);
        public static object GetLongPressCommandParameter(BindableObject view) => view.GetValue(LongPressCommandParameterProperty);
        public static void SetLongPressCommandParameter(BindableObject view, object value) => view.SetValue(LongPressCommandParameterProperty, value);
        public static ICommand GetClickCommand(BindableObject view) => (ICommand)view.GetValue(ClickCommandProperty);
        public static void SetClickCommand(BindableObject view, ICommand value) => view.SetValue(ClickCommandProperty, value);
        public static object GetClickCommandParameter(BindableObject view) => view.GetValue(ClickCommandParameterProperty);
        public static void SetClickCommandParameter(BindableObject view, object value) => view.SetValue(ClickCommandParameterProperty, value);
    }
}

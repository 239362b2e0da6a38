using NordeTor.UI.Enums;
using Xamarin.Forms;

namespace NordeTor.UI.Effects
{
    /// <summary>
    /// Attached KeyBoardType for an entry. Setting it adds the routing effect to the element once,
    /// so the platform can show a keyboard Forms has no Keyboard value for.
    /// </summary>
    public class KeyBoardTypeEffect : RoutingEffect
    {
        public KeyBoardTypeEffect() : base("NordeTor.KeyBoardTypeEffect")
        {
        }

        public static readonly BindableProperty KeyBoardTypeProperty = BindableProperty.CreateAttached("KeyBoardType", typeof(KeyBoardType),
            typeof(KeyBoardTypeEffect), KeyBoardType.Default, propertyChanged: OnKeyBoardTypeChanged);

        public static KeyBoardType GetKeyBoardType(BindableObject view) => (KeyBoardType)view.GetValue(KeyBoardTypeProperty);
        public static void SetKeyBoardType(BindableObject view, KeyBoardType value) => view.SetValue(KeyBoardTypeProperty, value);

        private static void OnKeyBoardTypeChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is Element element)
            {
                foreach (var effect in element.Effects)
                {
                    if (effect is KeyBoardTypeEffect)
                        return;
                }
                element.Effects.Add(new KeyBoardTypeEffect());
            }
        }
    }
}

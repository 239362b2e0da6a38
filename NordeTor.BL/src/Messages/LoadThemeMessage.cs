/*
 * A message carrying a Theme in NewTheme, set by the constructor.
 */
namespace NordeTor.BL.Messages
{
    public class LoadThemeMessage : NordeTorMessage
    {
        public Theme NewTheme { get; private set; }

        public LoadThemeMessage(Theme newTheme)
        {
            NewTheme = newTheme;
        }
    }
}

/*
 * A message carrying the new Theme, which only its constructor sets.
 */
namespace NordeTor.BL.Messages
{
    public class ThemeChangedMessage : NordeTorMessage
    {
        public Theme NewTheme { get; private set; }

        public ThemeChangedMessage(Theme newTheme)
        {
            NewTheme = newTheme;
        }
    }
}

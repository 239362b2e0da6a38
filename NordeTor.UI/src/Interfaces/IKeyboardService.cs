namespace NordeTor.UI.Interfaces
{
    /// <summary>Soft keyboard control of the platform.</summary>
    public interface IKeyboardService
    {
        void HideKeyboard();
    }
}

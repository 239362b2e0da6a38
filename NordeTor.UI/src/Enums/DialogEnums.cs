namespace NordeTor.UI.Enums
{
    /// <summary>Kind of dialog DialogPage shows: text only, with a progress bar, or with a busy indicator.</summary>
    public enum DialogType
    {
        Plain,
        Determinate,
        Indeterminate
    }

    public enum ToastType
    {
        Success,
        Error,
        Warning,
        Info
    }

    /// <summary>Each name is also the application resource key of the icon font family.</summary>
    public enum IconType
    {
        FontAwesome,
        Onset
    }

    public enum ToastPosition
    {
        Top,
        Bottom
    }

    /// <summary>Each value is the time in seconds a toast stays on screen.</summary>
    public enum ToastDuration
    {
        Short = 2,
        Medium = 3,
        Long = 5
    }

    /// <summary>Keyboard a KeyBoardTypeEffect asks the platform to show for an entry.</summary>
    public enum KeyBoardType
    {
        Default,
        NumbersAndPunctuation
    }

    /// <summary>What the user chose in the stop-logging popup.</summary>
    public enum StopLoggerUserChoice
    {
        Cancel,
        Stop
    }

    /// <summary>What the user chose in the stop-or-pause popup of a logger that can be restarted by its button.</summary>
    public enum StopLoggerBtnRestartUserChoice
    {
        Cancel,
        Stop,
        Pause
    }
}

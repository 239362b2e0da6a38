namespace LorraVex.Logs
{
    /// <summary>
    /// The levels of <see cref="ILogger"/>, lowest first.
    /// </summary>
    public enum LogLevel
    {
        Verbose,
        Debug,
        Information,
        Warning,
        Error
    }
}

namespace NordeTor.UI.Interfaces
{
    /// <summary>
    /// Watches for a stretch of time without user interaction; each touch restarts the wait.
    /// </summary>
    public interface IApplicationIdleObserverService
    {
        void Restart();
    }
}

using NordeTor.BL.Helpers;
using NordeTor.BL.Messages;
using NordeTor.UI.Interfaces;
using System;
using System.Timers;

namespace NordeTor.UI.Droid.Services
{
    /// <summary>
    /// Publishes an ApplicationIdleMessage once the user has not touched the screen for the idle period;
    /// each touch (Restart) starts the wait again.
    /// </summary>
    public class ApplicationIdleObserverService : IApplicationIdleObserverService, IDisposable
    {
        public static readonly TimeSpan DefaultIdlePeriod = TimeSpan.FromMinutes(5);

        private readonly Timer _idleTimer;

        public ApplicationIdleObserverService() : this(DefaultIdlePeriod)
        {
        }

        public ApplicationIdleObserverService(TimeSpan idlePeriod)
        {
            _idleTimer = new Timer(idlePeriod.TotalMilliseconds) { AutoReset = false };
            _idleTimer.Elapsed += (sender, e) => GalraLio.AppMessenger.Publish(new ApplicationIdleMessage());
            _idleTimer.Start();
        }

        public void Restart()
        {
            _idleTimer.Stop();
            _idleTimer.Start();
        }

        public void Dispose()
        {
            _idleTimer.Dispose();
        }
    }
}

// Stand-in for the Android OS starting the app: as the launcher does, it creates the activity that the
// manifest marks MainLauncher (HOBOconnect.Droid.MainActivity) and runs its lifecycle on the main thread
// (OnCreate(null), OnStart, OnResume), then keeps the main thread's Looper running: the one queue that
// Device.BeginInvokeOnMainThread and Device.StartTimer post to. Console lines are read on another thread
// and posted to that queue as touches; when the activity finishes it is paused, stopped and destroyed.
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;

namespace AndroidHost
{
    public static class Host
    {
        static Activity _front;
        static bool _finished;

        /// <summary>Makes the calling thread the main thread and starts the launcher activity on it.</summary>
        public static Activity Start()
        {
            Looper.PrepareMainLooper();
            Activity.Resumed += (activity, e) => _front = (Activity)activity;
            var launcher = typeof(HOBOconnect.Droid.MainActivity).Assembly.GetTypes()
                .First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            return new Instrumentation().StartActivitySync(new Intent(Application.Context, launcher) { Action = Intent.ActionMain });
        }

        /// <summary>Runs the main thread's messages for the given time (Timeout.InfiniteTimeSpan: until the activity finishes).</summary>
        public static void Pump(TimeSpan time, Action afterEach = null)
        {
            var end = time == Timeout.InfiniteTimeSpan ? DateTime.MaxValue : DateTime.UtcNow + time;
            while (!_finished && DateTime.UtcNow < end)
            {
                Looper.MainLooper.RunNext((int)Math.Max(1, Math.Min(300, (end - DateTime.UtcNow).TotalMilliseconds)));
                afterEach?.Invoke();
            }
        }

        static void Main()
        {
            Activity.Finished += (sender, e) =>
            {
                var instrumentation = new Instrumentation();
                var activity = (Activity)sender;
                instrumentation.CallActivityOnPause(activity);
                instrumentation.CallActivityOnStop(activity);
                instrumentation.CallActivityOnDestroy(activity);
                _finished = true;
            };
            var main = new Handler(Looper.MainLooper);
            // A system screen (such as the app's settings) covers the app, and the user comes straight back.
            Context.SystemActivityRequested += (sender, intent) => main.Post(() =>
            {
                Console.WriteLine($"(system screen {intent.Action} opened; back to the app)");
                var instrumentation = new Instrumentation();
                instrumentation.CallActivityOnPause(_front);
                instrumentation.CallActivityOnStop(_front);
                instrumentation.CallActivityOnStart(_front);
                instrumentation.CallActivityOnResume(_front);
            });
            Start();
            var screen = new Screen(Console.Out, () => _front);
            new Thread(() =>
            {
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    var typed = line;
                    main.Post(() => screen.Run(typed));
                }
                main.Post(() => screen.Run("quit"));
            }) { IsBackground = true, Name = "console" }.Start();
            screen.Show();
            var checkedAt = DateTime.MinValue;
            Pump(Timeout.InfiniteTimeSpan, () =>
            {
                if ((DateTime.UtcNow - checkedAt).TotalMilliseconds < 300)
                    return;
                checkedAt = DateTime.UtcNow;
                screen.ShowIfChanged();
            });
        }
    }
}

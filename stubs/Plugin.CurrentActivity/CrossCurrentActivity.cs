// Stand-in of Plugin.CurrentActivity: Init names the activity in front, and every activity resumed later
// takes its place, so callers always get the current one.
using System;
using Android.App;
using Android.OS;

namespace Plugin.CurrentActivity {
	public interface ICurrentActivity {
		Activity Activity { get; set; }
		void Init (Activity activity, Bundle bundle);
	}

	public static class CrossCurrentActivity {
		static readonly Lazy<ICurrentActivity> current = new Lazy<ICurrentActivity> (() => new CurrentActivityImplementation ());
		public static ICurrentActivity Current => current.Value;
	}

	class CurrentActivityImplementation : ICurrentActivity {
		bool following;

		public Activity Activity { get; set; }

		public void Init (Activity activity, Bundle bundle)
		{
			Activity = activity;
			if (following)
				return;
			following = true;
			Activity.Resumed += (sender, e) => Activity = (Activity) sender;
			Activity.Finished += (sender, e) => { if (Activity == sender) Activity = null; };
		}
	}
}

// Stand-in of AndroidX Core (Xamarin.AndroidX.Core): NotificationCompat.Builder builds the platform
// Notification for real; ContextCompat hands on to the context.
using Android.App;
using Android.Content;
using Android.Graphics;

namespace AndroidX.Core.App {
	public partial class NotificationCompat : Java.Lang.Object {
		public const int DefaultSound = 1;
		public const int DefaultVibrate = 2;
		public const int DefaultLights = 4;

		public partial class Builder : Java.Lang.Object {
			readonly Notification notification = new Notification ();
			public Builder (Context context, string channelId) { notification.ChannelId = channelId; }
			public int SmallIcon { get; private set; }
			public Bitmap LargeIcon { get; private set; }
			public int Defaults { get; private set; }
			public Builder SetContentIntent (PendingIntent intent) { notification.ContentIntent = intent; return this; }
			public Builder SetContentTitle (string title) { notification.Title = title; return this; }
			public Builder SetContentText (string text) { notification.Text = text; return this; }
			public Builder SetSmallIcon (int icon) { SmallIcon = icon; return this; }
			public Builder SetLargeIcon (Bitmap icon) { LargeIcon = icon; return this; }
			public Builder SetDefaults (int defaults) { Defaults = defaults; return this; }
			/// <summary>
			/// Build hands back this builder's one Notification, so later setters change it too,
			/// and it never gets the small icon, large icon or defaults; AndroidX builds a new,
			/// complete Notification on each call.
			/// </summary>
			public Notification Build () => notification;
		}
	}
}

namespace AndroidX.Core.Content {
	public static partial class ContextCompat {
		public static Android.Graphics.Drawables.Drawable GetDrawable (Context context, int id) => context.GetDrawable (id);
	}
}

namespace AndroidX.Core.View {
	/// <summary>The app names this namespace but calls none of its helpers.</summary>
	public static partial class ViewCompat {
	}
}

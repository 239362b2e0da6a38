// Stand-in of the Android platform (Mono.Android): java.util.concurrent.TimeUnit, converting for real.
using System;

namespace Java.Util.Concurrent {
	public sealed partial class TimeUnit : Java.Lang.Object {
		readonly long millis;
		TimeUnit (long millis) { this.millis = millis; }
		public static TimeUnit Milliseconds { get; } = new TimeUnit (1);
		public static TimeUnit Seconds { get; } = new TimeUnit (1000);
		public static TimeUnit Minutes { get; } = new TimeUnit (60000);
		public static TimeUnit Hours { get; } = new TimeUnit (3600000);
		public static TimeUnit Days { get; } = new TimeUnit (86400000);
		/// <summary>
		/// Overflow throws OverflowException here. Java's TimeUnit.toMillis saturates to
		/// Long.MAX_VALUE or MIN_VALUE instead.
		/// </summary>
		public long ToMillis (long duration) => checked (duration * millis);
	}
}

// Stand-in of Xamarin.Forms' Android platform (Xamarin.Forms.Platform.Android): conversions from Forms values
// to Android ones (colours to ARGB, device-independent units to pixels of the context's screen).
using System;
using Android.Content;

namespace Xamarin.Forms.Platform.Android {
	public static class ColorExtensions {
		public static global::Android.Graphics.Color ToAndroid (this Color self)
			=> new global::Android.Graphics.Color ((byte) (self.R * 255), (byte) (self.G * 255), (byte) (self.B * 255), (byte) (self.A * 255));
	}

	public static class ContextExtensions {
		public static float ToPixels (this Context self, double dp) => (float) Math.Round (dp * self.Resources.DisplayMetrics.Density);
		public static double FromPixels (this Context self, double pixels) => pixels / self.Resources.DisplayMetrics.Density;
	}
}

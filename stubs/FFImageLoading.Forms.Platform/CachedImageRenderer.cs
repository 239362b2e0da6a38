// Stand-in of FFImageLoading's Android renderer (FFImageLoading.Forms.Platform): Init registers this renderer
// for CachedImage with Xamarin.Forms; the renderer shows the image through an image view of the Android stand-in.
using Android.Content;
using Android.Widget;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace FFImageLoading.Forms.Platform {
	public class CachedImageRenderer : ViewRenderer<CachedImage, ImageView> {
		public CachedImageRenderer (Context context) : base (context) { }

		public static bool IsFastRendererEnabled { get; private set; }

		public static void Init (bool? enableFastRenderer)
		{
			IsFastRendererEnabled = enableFastRenderer ?? false;
			Registrar.Registered.Register (typeof (CachedImage), typeof (CachedImageRenderer));
		}

		protected override ImageView CreateNativeControl () => new ImageView (Context);
	}
}

[assembly: Android.Runtime.AssemblyTargetFramework ("MonoAndroid,Version=v10.0", FrameworkDisplayName = "")]
[assembly: System.Reflection.AssemblyVersion ("3.0.0.0")]
namespace Java.Interop {
}
namespace Com.Scichart.Charting.Visuals.Annotations {
}
namespace Com.Scichart.Charting.Modifiers {
}
namespace Com.Scichart.Charting.Visuals.Axes {
}
namespace Com.Scichart.Charting.Visuals {
}

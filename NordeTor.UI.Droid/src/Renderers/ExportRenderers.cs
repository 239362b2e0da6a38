using NordeTor.Common;
using NordeTor.UI.Controls.Chart;
using NordeTor.UI.Controls.Components;
using NordeTor.UI.Droid.Effects;
using NordeTor.UI.Droid.Renderers;
using NordeTor.UI.Droid.Renderers.Chart;
using NordeTor.UI.Views.Devices;
using Xamarin.Forms;

// The renderers and the effect of this part, as Forms.Init finds them. The LongPressEffect of the
// shared UI resolves "NordeTor.LongPressEffect".
[assembly: ResolutionGroupName("NordeTor")]
[assembly: ExportEffect(typeof(AndroidLongPressEffect), "LongPressEffect")]
[assembly: ExportRenderer(typeof(XamSciChart), typeof(XamSciChartRenderer))]
[assembly: ExportRenderer(typeof(DeviceInfoView), typeof(HCDeviceInfoViewRenderer))]
[assembly: ExportRenderer(typeof(TelnotroEntry), typeof(CustomTelnotroEntryRenderer))]
[assembly: ExportRenderer(typeof(CustomScrollView), typeof(CustomScrollViewRenderer))]
[assembly: ExportRenderer(typeof(Entry), typeof(CustomEntryRenderer))]
[assembly: ExportRenderer(typeof(DatePicker), typeof(CustomDatePickerRenderer))]
[assembly: ExportRenderer(typeof(Picker), typeof(CustomPickerRenderer))]
[assembly: ExportRenderer(typeof(SearchBar), typeof(CustomSearchBarRenderer))]
[assembly: ExportRenderer(typeof(Switch), typeof(XamSwitchRenderer))]
[assembly: ExportRenderer(typeof(Frame), typeof(CustomFrameRenderer))]
[assembly: ExportRenderer(typeof(Label), typeof(CustomLabelRenderer))]
[assembly: ExportRenderer(typeof(CheckBox), typeof(CustomCheckBoxRenderer))]

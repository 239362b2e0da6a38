namespace NordeTor.UI.Enums
{
    /// <summary>Kind of a dashboard widget; None is a widget whose type is not chosen yet.</summary>
    public enum WidgetType
    {
        None,
        Edit,
        Odometer,
        Graph,
        ScatterPlot
    }
}

using LorraVex.Common;

namespace LorraVex.HOBO
{
    /// <summary>
    /// Step of reading a data file and building its chart.
    /// </summary>
    public enum ReadoutFileStatus
    {
        Read,
        Data,
        Event,
        CollectingEvents,
        ChartChannelValueBuilding,
        ChartGenerateChannelDataSource,
        ChartReady
    }

    /// <summary>
    /// Published while a data file is read, with the step and how far it has got.
    /// </summary>
    public class ReadFileStatusMessage : LorraVexMessege
    {
        public ReadoutFileStatus ReadFilestatus { get; set; }
        public float Percentage { get; set; }
    }
}

using LorraVex.Common;

namespace LorraVex.HOBO
{
    /// <summary>
    /// Progress message published during export; the same instance is reused for every publish.
    /// </summary>
    public class ExportStatusMessage : LorraVexMessege
    {
        /// <summary>
        /// Desired Percentage of Export process complete
        /// </summary>
        public float Percentage { get; set; }

        /// <summary>
        /// Current Channel being exported
        /// </summary>
        public string CurrentChannel { get; set; }

        /// <summary>
        /// Current Page number printing
        /// </summary>
        public int CurrentPageNumber { get; set; }

        public ExportStatus ExportStatus { get; set; }

        
    }
}

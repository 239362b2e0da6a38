namespace NordeTor.UI.ViewModels.Settings
{
    /// <summary>The cloud service that read-out files go to; stored as its number in the preferences.</summary>
    public enum UPLOAD_TYPE
    {
        HOBOlink = 0,
        InTemp = 1,
    }
}

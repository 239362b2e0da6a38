namespace NordeTor.UI.Models
{
    /// <summary>A tab's entry in a tab view's menu.</summary>
    public class MenuItem
    {
        public string Title { get; set; }
    }
}

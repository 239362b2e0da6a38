namespace NordeTor.UI.Models.Options
{
    /// <summary>One choice of an option list: its text, its value and whether it is checked.</summary>
    public interface IOptionItem
    {
        bool IsCheckVisible { get; set; }
        string Option { get; set; }
        string OptionKey { get; set; }
        object Value { get; set; }
    }
}

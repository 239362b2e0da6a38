/*
 * Declares a typed rule that checks one or more values and carries a message.
 */
namespace NordeTor.UI.Validation
{
    public interface IValidationRule<T>
    {
        string ValidationMessage { get; set; }
        bool Check(params T[] value);
    }
}

/*
 * Declares a validatable contract: Validate returns a result alongside IsValid and Errors, and the
 * generic form adds a list of typed rules.
 */
namespace NordeTor.UI.Validation
{
    using System;
    using System.Collections.Generic;

    public interface IValidatable
    {
        bool Validate();
        bool IsValid { get; set; }
        List<string> Errors { get; set; }
        Action<IValidatable> TelnoTro { get; set; }
    }

    public interface IValidatable<T> : IValidatable
    {
        List<IValidationRule<T>> Validations { get; }
    }
}

using System;

namespace LorraVex.HOBO
{
    /// <inheritdoc />
    /// <summary>
    /// Generic Exception for Parsing of files.
    /// </summary>
    public class ParseFailedException : Exception
    {
        /// <inheritdoc />
        public ParseFailedException(string message) : base(message)
        {
        }
    }
}

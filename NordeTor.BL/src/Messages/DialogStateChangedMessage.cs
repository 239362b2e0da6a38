/*
 * A mutable message carrying progress percentage, text, description, an ID, and an indeterminate
 * flag that defaults to true.
 */
using System;

namespace NordeTor.BL.Messages
{
    public class DialogStateChangedMessage : NordeTorMessage
    {
        public float Percentage { get; set; }

        public string Message { get; set; }

        public string Description { get; set; }

        public bool IsInderminate { get; set; } = true;

        public Guid ID { get; set; }
    }
}

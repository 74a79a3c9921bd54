/*
 * Base exception for the library, with the standard constructors, including the serialization one
 * paired with [Serializable]. UserFacingException adds FriendlyMessage for display. Its
 * constructor passes nothing to the base, so Message keeps its default text.
 */
using System;
using System.Runtime.Serialization;

namespace Syvetix.Exceptions
{
    /// <summary>
    /// A generic exception class for Syvetix.
    /// </summary>
    [Serializable]
    public class SyvetixException : Exception
    {
        public SyvetixException()
        {
        }

        public SyvetixException(string message) : base(message)
        {
        }

        public SyvetixException(string message, Exception innerException) : base(message, innerException)
        {
        }

        public SyvetixException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }

    public class UserFacingException : SyvetixException
    {
        public UserFacingException(string friendlyMessage)
        {
            this.FriendlyMessage = friendlyMessage;
        }

        public string FriendlyMessage
        {
            get;
            set;
        }
    }
}

using System;
using System.Runtime.Serialization;

namespace Syvetix.Abstractions
{
    /// <summary>
    /// Root Exception class for ApplicationFramework
    /// </summary>
    [Serializable]
    public class SyvetixException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SyvetixException"/> class.
        /// </summary>
        public SyvetixException()
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="SyvetixException"/> class with a specified error message.
        /// </summary>
        /// <param name="message">The message.</param>
        public SyvetixException(string message) : base(message)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="SyvetixException"/> class with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="innerException">The inner exception.</param>
        public SyvetixException(string message, Exception innerException) : base(message, innerException)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="SyvetixException"/> class with serialized data.
        /// </summary>
        /// <param name="serializationInfo">The info.</param>
        /// <param name="context">The context.</param>
        public SyvetixException(SerializationInfo serializationInfo, StreamingContext context) : base(serializationInfo, context)
        { }
    }
}

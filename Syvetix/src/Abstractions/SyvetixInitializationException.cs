using System;
using System.Runtime.Serialization;

namespace Syvetix.Abstractions
{
    /// <summary>
    /// Initialization exception class for SyvetixException
    /// </summary>
    [Serializable]
    public class SyvetixInitializationException : SyvetixException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SyvetixInitializationException"/> class.
        /// </summary>
        public SyvetixInitializationException()
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="SyvetixInitializationException"/> class with a specified error message.
        /// </summary>
        /// <param name="message">The message.</param>
        public SyvetixInitializationException(string message) : base(message)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="SyvetixInitializationException"/> class with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="innerException">The inner exception.</param>
        public SyvetixInitializationException(string message, Exception innerException) : base(message, innerException)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="SyvetixInitializationException"/> class with serialized data.
        /// </summary>
        /// <param name="serializationInfo">The info.</param>
        /// <param name="context">The context.</param>
        public SyvetixInitializationException(SerializationInfo serializationInfo, StreamingContext context) : base(serializationInfo, context)
        { }
    }
}

using System;
using System.Runtime.Serialization;

namespace Syvetix.Abstractions.Domain
{
    /// <summary>
    /// Exception type for errors in the domain.
    /// </summary>
    [Serializable]
    public class DomainException : SyvetixException
    {
        /// <summary>
        /// Creates a new <see cref="DomainException"/> object.
        /// </summary>
        public DomainException()
        {
        }

        /// <summary>
        /// Creates a new <see cref="DomainException"/> object.
        /// </summary>
        /// <param name="message">Exception message</param>
        public DomainException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Creates a new <see cref="DomainException"/> object.
        /// </summary>
        /// <param name="message">Exception message</param>
        /// <param name="innerException">Inner exception</param>
        public DomainException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Creates a new <see cref="DomainException"/> object.
        /// </summary>
        public DomainException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}

/*
 * Declares an exception type that carries no message or inner exception.
 */
using System;

namespace Syvetix.PayrollInspector
{
    public class CancelBatchException : Exception
    {
        public CancelBatchException()
        {
        }
    }

}

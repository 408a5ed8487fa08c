/*
 * Exception type offering the three usual constructors: no arguments, a message, or a message with
 * an inner exception.
 */
using System;

namespace Melvovex.Exceptions
{
    public class InvalidXyzException : Exception
    {
        public InvalidXyzException()
        {
        }

        public InvalidXyzException(string message)
            : base(message)
        {
        }

        public InvalidXyzException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}

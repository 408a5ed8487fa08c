namespace Brimeto.Brasatec
{
    /// <summary>
    /// Thrown when the instrument denies access: the PIN or PUK it needs is missing or wrong.
    /// </summary>
    public class AuthorizationException : BrasatecException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AuthorizationException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="errorCode">The error code, 0 where there is none.</param>
        /// <param name="isPinRequired">Whether the instrument needs a PIN.</param>
        /// <param name="isPinWrong">Whether the PIN given was wrong.</param>
        /// <param name="isPukRequired">Whether the instrument needs a PUK.</param>
        /// <param name="isPukWrong">Whether the PUK given was wrong.</param>
        public AuthorizationException(string message, int errorCode, bool isPinRequired, bool isPinWrong, bool isPukRequired, bool isPukWrong)
            : base(message, errorCode)
        {
            this.IsPinRequired = isPinRequired;
            this.IsPinWrong = isPinWrong;
            this.IsPukRequired = isPukRequired;
            this.IsPukWrong = isPukWrong;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AuthorizationException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="errorCode">The error code, 0 where there is none.</param>
        /// <param name="remainingAttempts">The authentication attempts left before the instrument locks.</param>
        /// <param name="isPinRequired">Whether the instrument needs a PIN.</param>
        /// <param name="isPinWrong">Whether the PIN given was wrong.</param>
        /// <param name="isPukRequired">Whether the instrument needs a PUK.</param>
        /// <param name="isPukWrong">Whether the PUK given was wrong.</param>
        public AuthorizationException(string message, int errorCode, int remainingAttempts, bool isPinRequired, bool isPinWrong, bool isPukRequired, bool isPukWrong)
            : this(message, errorCode, isPinRequired, isPinWrong, isPukRequired, isPukWrong)
        {
            this.RemainingAttempts = remainingAttempts;
        }

        /// <summary>
        /// Gets the authentication attempts left before the instrument locks, 0 where unknown.
        /// </summary>
        public int RemainingAttempts { get; private set; }

        /// <summary>
        /// Gets whether the instrument needs a PIN.
        /// </summary>
        public bool IsPinRequired { get; private set; }

        /// <summary>
        /// Gets whether the PIN given was wrong.
        /// </summary>
        public bool IsPinWrong { get; private set; }

        /// <summary>
        /// Gets whether the instrument needs a PUK.
        /// </summary>
        public bool IsPukRequired { get; private set; }

        /// <summary>
        /// Gets whether the PUK given was wrong.
        /// </summary>
        public bool IsPukWrong { get; private set; }
    }
}

namespace Brimeto.Core.Error
{
    ////// Presumably never used on client side
    internal enum CriticalExceptionErrorCode : byte
    {
        /// <summary>
        /// No error, operation succesful
        /// </summary>
        None = 0,
        /// <summary>
        /// Out of memory encountered when trying to allocate memory
        /// </summary>
        OutOfMemory = 1,
        /// <summary>
        /// Null pointer encountered
        /// </summary>
        NullPointer = 2,
        /// <summary>
        /// Division by zero
        /// </summary>
        DivisionByZero = 3
    }
}

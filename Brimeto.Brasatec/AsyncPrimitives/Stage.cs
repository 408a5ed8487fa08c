namespace AsyncPrimitives
{
    /// <summary>
    ///     Defines four ordered stages.
    /// </summary>
    internal enum Stage : int
    {
        First = 0,

        Second = 1,

        Third = 2,

        Fourth = 3
    }
}

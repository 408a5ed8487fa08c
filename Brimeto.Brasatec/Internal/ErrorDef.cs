namespace Internal
{
    /// <summary>
    /// An error definition listed in <see cref="Errors"/>.
    /// </summary>
    internal class ErrorDef
    {
    }
}

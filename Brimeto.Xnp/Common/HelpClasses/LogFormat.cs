namespace Brimeto.Xnp.Common.HelpClasses
{
    /// <summary>Kind of a log message.</summary>
    internal enum LogFormat
    {
        None,
        Debug
    }
}

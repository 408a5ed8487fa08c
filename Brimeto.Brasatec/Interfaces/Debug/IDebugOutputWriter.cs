namespace Brimeto.Brasatec.Interfaces.Debug
{
    /// <summary>
    /// Receives the output of the debug procedures.
    /// </summary>
    public interface IDebugOutputWriter
    {
        /// <summary>
        /// Writes a formatted line.
        /// </summary>
        /// <param name="format">The composite format string.</param>
        /// <param name="args">The objects to format.</param>
        void WriteLine(string format, params object[] args);
    }
}

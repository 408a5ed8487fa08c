namespace Brimeto.Brasatec.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// A <see cref="LogParameterType"/> that also names the type of the object it stands for.
    /// </summary>
    public class LogParameterType<TLogParameter> : LogParameterType where TLogParameter : ILogParameter
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LogParameterType{TLogParameter}"/> class.
        /// </summary>
        /// <param name="name">The name of the key.</param>
        public LogParameterType(string name)
            : base(name)
        {
        }
    }
}

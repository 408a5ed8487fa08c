namespace Brimeto.Brasatec.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// A <see cref="LoggingInfoType"/> that also names the type of the object it stands for.
    /// </summary>
    public class LoggingInfoType<TLogInfo> : LoggingInfoType where TLogInfo : ILogInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LoggingInfoType{TLogInfo}"/> class.
        /// </summary>
        /// <param name="name">The name of the key.</param>
        public LoggingInfoType(string name)
            : base(name)
        {
        }
    }
}

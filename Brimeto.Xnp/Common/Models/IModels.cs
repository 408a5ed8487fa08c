using Brimeto.Xnp.Common.HelpClasses;

namespace Brimeto.Xnp.Common.Models
{
    /// <summary>Latest status and log message, for display.</summary>
    internal interface ILogModel
    {
        LogMessage LogString { get; set; }
    }

    /// <summary>Latest battery status.</summary>
    internal interface IBatteryModel
    {
    }
}

using Melvovex.Container;

namespace ContainerDefine
{
    /// <summary>
    /// Stored settings common to the tool.
    /// </summary>
    public class RegCommon : IContainerData
    {
        /// <summary>
        /// SSID of the instrument last connected.
        /// </summary>
        public string ConnectDevice { get; set; }
    }
}

namespace App.Sensing
{
    partial class RadioConnectionParameterHolder
    {
        /// <summary>
        /// Reads channel and network id from the proxy into the base members, without writing them
        /// back to the proxy.
        /// </summary>
        public void UpdateFromProxy()
        {
            base.Channel = GetRadioSettings(ProxyObject).getChannel();
            base.NetworkId = GetRadioSettings(ProxyObject).getNetworkId();
        }
    }
}

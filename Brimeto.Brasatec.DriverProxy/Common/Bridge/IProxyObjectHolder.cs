namespace Brimeto.Brasatec.DriverProxy.Common.Bridge
{
    /// <summary>
    /// Implemented by managed objects that stand for a native proxy object and keep their values in
    /// step with it.
    /// </summary>
    /// <typeparam name="T">Type of the wrapped proxy object.</typeparam>
    public interface IProxyObjectHolder<T>
    {
        /// <summary>
        /// Gets the wrapped proxy object.
        /// </summary>
        T ProxyObject { get; }

        /// <summary>
        /// Reads the managed values again from the proxy object.
        /// </summary>
        void UpdateFromProxy();
    }
}

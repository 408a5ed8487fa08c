namespace Brimeto.Brasatec
{
    /// <summary>
    /// Key of an interface of type <typeparamref name="TBrasatecInterface"/>, so that a typed
    /// lookup returns that interface without a cast.
    /// </summary>
    /// <typeparam name="TBrasatecInterface">The interface this key stands for.</typeparam>
    public class InterfaceType<TBrasatecInterface> : InterfaceType
        where TBrasatecInterface : IBrasatecInterface
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InterfaceType{TBrasatecInterface}"/> class.
        /// </summary>
        /// <param name="name">The registered name of the interface.</param>
        public InterfaceType(string name)
            : base(name)
        {
        }
    }
}

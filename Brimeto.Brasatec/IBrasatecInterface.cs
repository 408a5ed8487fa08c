namespace Brimeto.Brasatec
{
    /// <summary>
    /// Common base of every interface a sensor offers through <see cref="ISensor.GetInterface{T}()"/>.
    /// </summary>
    public interface IBrasatecInterface
    {
        /// <summary>
        /// Gets the key of this interface, one of the static keys of <see cref="InterfaceType"/> and
        /// its derived classes.
        /// </summary>
        InterfaceType InterfaceType { get; }
    }
}

namespace Brimeto.Brasatec.Interfaces.Scanner
{
    /// <summary>
    /// The keys of the scanner interfaces.
    /// </summary>
    public class InterfaceTypeScanner : InterfaceType
    {
        /// <summary>
        /// Key of <see cref="IBrasatecScanner"/>.
        /// </summary>
        public static readonly InterfaceType<IBrasatecScanner> Scanner = new InterfaceType<IBrasatecScanner>("Scanner");

        /// <summary>
        /// Initializes a new instance of the <see cref="InterfaceTypeScanner"/> class.
        /// </summary>
        /// <param name="name">The name of the interface type.</param>
        protected InterfaceTypeScanner(string name)
            : base(name)
        {
        }
    }
}

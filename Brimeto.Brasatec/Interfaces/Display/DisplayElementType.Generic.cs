namespace Brimeto.Brasatec.Interfaces.Display
{
    /// <summary>
    /// A <see cref="DisplayElementType"/> that names the interface of its element.
    /// </summary>
    /// <typeparam name="TDisplayElement">The interface of the element.</typeparam>
    public class DisplayElementType<TDisplayElement> : DisplayElementType
        where TDisplayElement : IDisplayElement
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DisplayElementType{TDisplayElement}"/> class.
        /// </summary>
        /// <param name="name">The name of the element type.</param>
        public DisplayElementType(string name)
            : base(name)
        {
        }
    }
}

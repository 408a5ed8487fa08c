namespace Brimeto.Brasatec.Interfaces.Display
{
    /// <summary>
    /// Identifies a kind of display element. The instances are static keys, compared by
    /// reference.
    /// </summary>
    public class DisplayElementType
    {
        /// <summary>
        /// A text (<see cref="IDisplayElementText"/>).
        /// </summary>
        public static readonly DisplayElementType<IDisplayElementText> Text = new DisplayElementType<IDisplayElementText>("Text");

        /// <summary>
        /// A bitmap (<see cref="IDisplayElementBitmap"/>).
        /// </summary>
        public static readonly DisplayElementType<IDisplayElementBitmap> Bitmap = new DisplayElementType<IDisplayElementBitmap>("Bitmap");

        /// <summary>
        /// The name of the element type.
        /// </summary>
        private readonly string name;

        /// <summary>
        /// Initializes a new instance of the <see cref="DisplayElementType"/> class.
        /// </summary>
        /// <param name="name">The name of the element type.</param>
        protected DisplayElementType(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// Returns the name of the element type.
        /// </summary>
        /// <returns>The name.</returns>
        public override string ToString()
        {
            return name;
        }
    }
}

namespace Brimeto.Brasatec
{
    /// <summary>
    /// Key of an interface a sensor can offer. The keys are the static fields of the derived
    /// classes (for example InterfaceTypeTotalStation); two keys of the same class and name are
    /// equal, so a key built again from its registered name finds the same interface.
    /// </summary>
    public class InterfaceType
    {
        /// <summary>
        /// The registered name of the interface.
        /// </summary>
        private readonly string name;

        /// <summary>
        /// Initializes a new instance of the <see cref="InterfaceType"/> class.
        /// </summary>
        /// <param name="name">The registered name of the interface.</param>
        protected InterfaceType(string name)
        {
            this.name = name;
        }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            var other = obj as InterfaceType;
            return other != null && other.GetType() == this.GetType() && other.name == this.name;
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            return this.name == null ? 0 : this.name.GetHashCode();
        }

        /// <summary>
        /// Returns the registered name of the interface.
        /// </summary>
        public override string ToString()
        {
            return this.name;
        }
    }
}

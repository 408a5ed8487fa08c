namespace Brimeto.Brasatec.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// A <see cref="ObservationType"/> that also names the type of the object it stands for.
    /// </summary>
    public class ObservationType<TObservation> : ObservationType where TObservation : IObservation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ObservationType{TObservation}"/> class.
        /// </summary>
        /// <param name="name">The name of the key.</param>
        public ObservationType(string name)
            : base(name)
        {
        }
    }
}

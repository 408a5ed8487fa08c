using System;

namespace Brimeto.Brasatec.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// An observation of type <see cref="ObservationType.CorrectionAge"/>: the age of the
    /// correction data.
    /// </summary>
    public interface ICorrectionAgeObservation : IObservation
    {
        /// <summary>
        /// Gets the age.
        /// </summary>
        TimeSpan Age { get; }
    }
}

using System;


namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// The interface contains the observations in form of one of the IObservation interfaces.
    /// </summary>
    public interface IObservationContainer
    {
        /// <summary>
        /// Check if the container contains an observation of a specific interface type.
        /// </summary>
        /// <typeparam name="T">One of the IObservation interfaces.</typeparam>
        /// <returns>
        /// <c>true</c> if the container contains the observation type;
        /// otherwise <c>false</c>.</returns>
        bool HasObservation<T>() where T : IObservation;

        /// <summary>
        /// Returns an observation of a requested observation type and interface.
        /// </summary>
        /// <typeparam name="T">One of the IObservation interfaces.</typeparam>
        /// <returns>The observation of the requested interface type.</returns>
        /// <exception>Throws an <see cref="InvalidOperationException"/> if no observation of the interfaces type is contained within the container.</exception>
        T GetObservation<T>() where T : IObservation;
    }
}

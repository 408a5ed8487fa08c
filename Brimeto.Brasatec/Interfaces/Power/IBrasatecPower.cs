using System;
using System.Collections.Generic;

namespace Brimeto.Brasatec.Interfaces.Power
{
    /// <summary>
    /// The BRASATEC interface that provides the power sources of the sensor.
    /// </summary>
    public interface IBrasatecPower : IBrasatecInterface
    {
        /// <summary>
        /// Event raised when the power source that powers the sensor changed.
        /// </summary>
        event EventHandler<PowerSourceEventArgs> CurrentPowerSourceChanged;

        /// <summary>
        /// Gets the power source that powers the sensor.
        /// </summary>
        IPowerSource CurrentPowerSource { get; }

        /// <summary>
        /// Gets the power sources of the given kind.
        /// </summary>
        /// <typeparam name="TPowerSource">The interface of the power sources.</typeparam>
        /// <returns>The power sources.</returns>
        IEnumerable<TPowerSource> GetPowerSources<TPowerSource>() where TPowerSource : class, IPowerSource;

        /// <summary>
        /// Starts asynchronously the GetPowerSources operation.
        /// </summary>
        /// <typeparam name="TPowerSource">The interface of the power sources.</typeparam>
        /// <param name="callback">The callback function.</param>
        /// <param name="state">The state.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginGetPowerSources<TPowerSource>(AsyncCallback callback, object state) where TPowerSource : class, IPowerSource;

        /// <summary>
        /// Starts asynchronously the GetPowerSources operation.
        /// </summary>
        /// <typeparam name="TPowerSource">The interface of the power sources.</typeparam>
        /// <param name="callback">The callback function.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginGetPowerSources<TPowerSource>(AsyncCallback callback) where TPowerSource : class, IPowerSource;

        /// <summary>
        /// Ends asynchronously the GetPowerSources operation.
        /// </summary>
        /// <typeparam name="TPowerSource">The interface of the power sources.</typeparam>
        /// <param name="asyncResult">The <see cref="IAsyncResult"/> returned by BeginGetPowerSources.</param>
        /// <returns>The power sources.</returns>
        IEnumerable<TPowerSource> EndGetPowerSources<TPowerSource>(IAsyncResult asyncResult) where TPowerSource : class, IPowerSource;
    }
}

using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Gnss;
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace Brimeto.Brasatec.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// The BRASATEC interface that streams position observations from a GNSS receiver.
    /// </summary>
    public interface IBrasatecPositioning : Brasatec.IBrasatecInterface
    {
        /// <summary>
        /// Occurs when streaming state has been changed.
        /// </summary>
        event EventHandler<StreamingStateChangedEventArgs> StreamingStateChanged;

        /// <summary>
        /// Gets the current streaming state.
        /// Setting the state raises the <see cref="StreamingStateChanged" /> event.
        /// </summary>
        StreamingState CurrentStreamingState { get; }

        /// <summary>
        /// Raised when positioning observation data is available.
        /// The sender is a BrasatecPositioning instance.
        /// Event arguments are of type PositioningObservationEventArgs.
        /// </summary>
        event EventHandler<PositioningObservationEventArgs> NewPositioningObservations;

        /// <summary>
        /// Lists supported positioning parameter types.
        /// </summary>
        /// <returns>
        /// Positioning Parameter Type
        /// </returns>
        IEnumerable<PositioningParameterType> ListSupportedPositioningParameterTypes();

        /// <summary>
        /// Determines if a particular value is supported or not.
        /// </summary>
        /// <returns>true if the value is in the list of supported types, false otherwise.</returns>
        /// <param name="positioningParameterType">Positioning parameter type</param>
        bool IsSupported(PositioningParameterType positioningParameterType);

        /// <summary>
        /// Creates a default IPositioningParameter for a given typeName.
        /// </summary>
        /// <param name="positioningParameterType">Requested ParameterType</param>
        /// <returns>Positioning Parameter</returns>
        IPositioningParameter CreatePositioningParameter(PositioningParameterType positioningParameterType);

        /// <summary>
        /// Starts streaming of position and other related type of observations from
        /// a location receiver. A successful operation triggers the NewPositioningData event
        /// to be raised with the corresponding data.
        /// </summary>
        /// <param name="settings">Settings.</param>
        void StartPositioning(PositioningSettings settings);

        /// <summary>
        /// Starts streaming position data from receiver asynchronously.
        /// With resulting stream of data, observations are available
        /// via the NewPositioningData event.
        /// </summary>
        /// <param name="settings">Settings.</param>
        /// <param name="callback">Optional asynchronous callback.</param>
        /// <param name="state">A user-provided object that distinguishes this particular
        /// asynchronous operation from other requests</param>
        /// <returns>An IAsyncResult that references the asynchronous operation.</returns>
        IAsyncResult BeginStartPositioning(PositioningSettings settings, AsyncCallback callback, object state);

        /// <summary>
        /// Starts streaming position data from receiver asynchronously.
        /// With resulting stream of data, observations are available
        /// via the NewPositioningData event.
        /// </summary>
        /// <param name="settings">Settings.</param>
        /// <param name="callback">Optional asynchronous callback.</param>
        /// <returns>An IAsyncResult that references the asynchronous operation.</returns>
        IAsyncResult BeginStartPositioning(PositioningSettings settings, AsyncCallback callback);

        /// <summary>
        /// Waits until the operation is complete and finishes open tasks.
        /// </summary>
        /// <param name="asyncResult">The pending asynchronous request</param>
        void EndStartPositioning(IAsyncResult asyncResult);

        /// <summary>
        /// Stops streaming and processing of position data.
        /// </summary>
        void StopPositioning();

        /// <summary>
        /// Asynchronously stops receiving position data from receiver.
        /// </summary>
        /// <param name="callback">Optional asynchronous callback.</param>
        /// <param name="state">A user-provided object that distinguishes this particular
        /// asynchronous operation from other requests</param>
        /// <returns>An IAsyncResult that references the asynchronous operation.</returns>
        IAsyncResult BeginStopPositioning(AsyncCallback callback, object state);

        /// <summary>
        /// Asynchronously stops receiving position data from receiver.
        /// </summary>
        /// <param name="callback">Optional asynchronous callback.</param>
        /// <returns>An IAsyncResult that references the asynchronous operation.</returns>
        IAsyncResult BeginStopPositioning(AsyncCallback callback);

        /// <summary>
        /// Waits until the operation is complete and finishes open tasks.
        /// </summary>
        /// <param name="asyncResult">The pending asynchronous request</param>
        void EndStopPositioning(IAsyncResult asyncResult);
    }
}

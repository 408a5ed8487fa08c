using System;
using System.Collections.Generic;
using CoreBrasatec = Brimeto.Brasatec;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// The BRASATEC interface that provides the functionality to create, get and set the target of the total station instrument.
    /// </summary>
    public interface IBrasatecTargets : CoreBrasatec.IBrasatecInterface
    {
        /// <summary>
        /// Event indicating that the target of the instrument changed.
        /// </summary>
        event EventHandler<TargetChangedEventArgs> TargetChanged;

        /// <summary>
        /// Gets a list of supported target types.
        /// </summary>
        /// <returns>Returns a list of supported target types.</returns>
        IEnumerable<TargetType> ListSupportedTargetTypes();

        /// <summary>
        /// Checks if a target type is supported.
        /// </summary>
        /// <param name="type">The target type to check.</param>
        /// <returns><c>true</c> if it is supported; otherwise, <c>false</c>.</returns>
        bool IsSupported(TargetType type);

        /// <summary>
        /// Gets the current target of the instrument.
        /// </summary>
        /// <returns>The current target.</returns>
        ITarget GetTarget();

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <param name="callback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous request from other requests.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call requesting the current target.</returns>
        IAsyncResult BeginGetTarget(AsyncCallback callback, Object state);

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <param name="callback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call requesting the current target.</returns>
        IAsyncResult BeginGetTarget(AsyncCallback callback);

        /// <summary>
        /// Waits for the pending asynchronous request to finish requesting the current target.
        /// </summary>
        /// <param name="asyncResult">The <see cref="IAsyncResult"/> that represents the asynchronous call requesting the current target.</param>
        /// <returns>The current target.</returns>
        ITarget EndGetTarget(IAsyncResult asyncResult);

        /// <summary>
        /// Sets the target of the instrument.
        /// </summary>
        /// <param name="target">The target to set, created with <see cref="CreateTarget"/>.</param>
        void SetTarget(ITarget target);

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <param name="target">The target to set.</param>
        /// <param name="callback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous request from other requests.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call setting the target.</returns>
        IAsyncResult BeginSetTarget(ITarget target, AsyncCallback callback, Object state);

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <param name="target">The target to set.</param>
        /// <param name="callback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call setting the target.</returns>
        IAsyncResult BeginSetTarget(ITarget target, AsyncCallback callback);

        /// <summary>
        /// Waits for the pending asynchronous request to finish setting the target.
        /// </summary>
        /// <param name="asyncResult">The <see cref="IAsyncResult"/> that represents the asynchronous call setting the target.</param>
        void EndSetTarget(IAsyncResult asyncResult);

        /// <summary>
        /// Creates a target of a type.
        /// </summary>
        /// <param name="targetType">The type of the target to create.</param>
        /// <returns>A new target of the requested type.</returns>
        ITarget CreateTarget(TargetType targetType);
    }
}

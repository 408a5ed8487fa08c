using System;
using System.Collections.Generic;
using CoreBrasatec = Brimeto.Brasatec;

namespace Brimeto.Brasatec.Interfaces.TotalStation.TargetAiming
{
    /// <summary>
    /// The BRASATEC interface that provides the functionality to get and set the target aiming parameters.
    /// </summary>
    public interface IBrasatecTargetAimingBeta : CoreBrasatec.IBrasatecInterface
    {
        /// <summary>
        /// Gets a list of supported parameter types.
        /// </summary>
        /// <returns>Returns a list of supported parameter types.</returns>
        IEnumerable<TargetAimingParameterType> ListSupportedParameterTypes();

        /// <summary>
        /// Checks if a parameter type is supported.
        /// </summary>
        /// <param name="type">The parameter type to check.</param>
        /// <returns><c>true</c> if it is supported; otherwise, <c>false</c>.</returns>
        bool IsSupported(TargetAimingParameterType type);

        /// <summary>
        /// Creates a parameter object.
        /// </summary>
        /// <param name="parameterType">The parameter type to create an object for.</param>
        /// <returns>An instance of the requested parameter.</returns>
        ITargetAimingParameter CreateParameter(TargetAimingParameterType parameterType);

        /// <summary>
        /// Sets a target aiming parameter on the instrument.
        /// </summary>
        /// <param name="parameter">The parameter to set.</param>
        void SetTargetAimingParameter(ITargetAimingParameter parameter);

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <param name="parameter">The parameter to set.</param>
        /// <param name="callback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous request from other requests.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call setting the parameter.</returns>
        IAsyncResult BeginSetTargetAimingParameter(ITargetAimingParameter parameter, AsyncCallback callback, Object state);

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <param name="parameter">The parameter to set.</param>
        /// <param name="callback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call setting the parameter.</returns>
        IAsyncResult BeginSetTargetAimingParameter(ITargetAimingParameter parameter, AsyncCallback callback);

        /// <summary>
        /// Waits for the pending asynchronous request to finish setting the parameter.
        /// </summary>
        /// <param name="asyncResult">An <see cref="IAsyncResult"/> that represents the asynchronous call setting the parameter.</param>
        void EndSetTargetAimingParameter(IAsyncResult asyncResult);

        /// <summary>
        /// Gets a target aiming parameter from the instrument.
        /// </summary>
        /// <param name="parameter">The type of the parameter to get.</param>
        /// <returns>The parameter.</returns>
        ITargetAimingParameter GetTargetAimingParameter(TargetAimingParameterType parameter);

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <param name="parameter">The type of the parameter to get.</param>
        /// <param name="callback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous request from other requests.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call getting the parameter.</returns>
        IAsyncResult BeginGetTargetAimingParameter(TargetAimingParameterType parameter, AsyncCallback callback, Object state);

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <param name="parameter">The type of the parameter to get.</param>
        /// <param name="callback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call getting the parameter.</returns>
        IAsyncResult BeginGetTargetAimingParameter(TargetAimingParameterType parameter, AsyncCallback callback);

        /// <summary>
        /// Waits for the pending asynchronous request to finish getting the parameter.
        /// </summary>
        /// <param name="asyncResult">An <see cref="IAsyncResult"/> that represents the asynchronous call getting the parameter.</param>
        /// <returns>The parameter.</returns>
        ITargetAimingParameter EndGetTargetAimingParameter(IAsyncResult asyncResult);
    }
}

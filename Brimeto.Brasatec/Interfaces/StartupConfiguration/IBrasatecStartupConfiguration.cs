using System;
using System.Collections.Generic;

namespace Brimeto.Brasatec.Interfaces.StartupConfiguration
{
    /// <summary>
    /// The BRASATEC interface that reads and sets the mode the sensor starts up in.
    /// </summary>
    public interface IBrasatecStartupConfiguration : IBrasatecInterface
    {
        /// <summary>
        /// Determines whether the startup mode is supported.
        /// </summary>
        /// <param name="mode">The startup mode.</param>
        /// <returns><c>true</c> if supported; otherwise, <c>false</c>.</returns>
        bool IsSupported(StartupMode mode);

        /// <summary>
        /// Lists the supported startup modes.
        /// </summary>
        /// <returns>The supported startup modes.</returns>
        IEnumerable<StartupMode> ListSupportedStartupModes();

        /// <summary>
        /// Gets the startup mode.
        /// </summary>
        /// <returns>The startup mode.</returns>
        StartupMode GetStartupMode();

        /// <summary>
        /// Starts asynchronously the GetStartupMode operation.
        /// </summary>
        /// <param name="asyncCallback">The callback function.</param>
        /// <param name="state">The state.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginGetStartupMode(AsyncCallback asyncCallback, object state);

        /// <summary>
        /// Starts asynchronously the GetStartupMode operation.
        /// </summary>
        /// <param name="asyncCallback">The callback function.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginGetStartupMode(AsyncCallback asyncCallback);

        /// <summary>
        /// Ends asynchronously the GetStartupMode operation.
        /// </summary>
        /// <param name="asyncResult">The <see cref="IAsyncResult"/> returned by BeginGetStartupMode.</param>
        /// <returns>The startup mode.</returns>
        StartupMode EndGetStartupMode(IAsyncResult asyncResult);

        /// <summary>
        /// Sets the startup mode.
        /// </summary>
        /// <param name="startupMode">The startup mode.</param>
        void SetStartupMode(StartupMode startupMode);

        /// <summary>
        /// Starts asynchronously the SetStartupMode operation.
        /// </summary>
        /// <param name="startupMode">The startup mode.</param>
        /// <param name="asyncCallback">The callback function.</param>
        /// <param name="state">The state.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginSetStartupMode(StartupMode startupMode, AsyncCallback asyncCallback, object state);

        /// <summary>
        /// Starts asynchronously the SetStartupMode operation.
        /// </summary>
        /// <param name="startupMode">The startup mode.</param>
        /// <param name="asyncCallback">The callback function.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginSetStartupMode(StartupMode startupMode, AsyncCallback asyncCallback);

        /// <summary>
        /// Ends asynchronously the SetStartupMode operation.
        /// </summary>
        /// <param name="asyncResult">The <see cref="IAsyncResult"/> returned by BeginSetStartupMode.</param>
        void EndSetStartupMode(IAsyncResult asyncResult);
    }
}

using System;
using Brimeto.Brasatec.Interfaces;

namespace Brimeto.Brasatec.DriverCommon.Interfaces
{
    /// <summary>
    /// baseclass for BrasatecTemperature drivers 
    /// </summary>
    public abstract class BrasatecTemperatureBase : IBrasatecTemperature
    {
        /// <summary>
        /// Gets the temperature.
        /// </summary>
        /// <returns>
        /// The measured temperature in centigrade. 
        /// </returns>
        public abstract double GetTemperature();

        /// <summary>
        /// Starts asynchronously the GetTempererature operation.
        /// </summary>
        /// <param name="callback">The callback function.</param>
        /// <param name="state">The state.</param>
        /// <returns>
        /// A System.IAsyncResult instance representing the asynchronous operation, with storage for application-defined data.
        /// </returns>
        public virtual IAsyncResult BeginGetTemperature(AsyncCallback callback, object state)
        {
            // Uses the generic BeginMethod with double so the temperature in centigrade is kept
            // for EndGetTemperature to return.
            return AsyncHelper.BeginMethod<double>(this.GetTemperature, callback, state);
        }

        /// <summary>
        /// Starts asynchronously the GetTempererature operation.
        /// </summary>
        /// <param name="callback">The callback function.</param>
        /// <returns>
        /// A System.IAsyncResult instance representing the asynchronous operation.
        /// </returns>
        public virtual IAsyncResult BeginGetTemperature(AsyncCallback callback)
        {
            // Forwards with a null state, so only the two-argument overload needs overriding.
            return this.BeginGetTemperature(callback, null);
        }

        /// <summary>
        /// Ends asynchronously the GetTempererature operation.
        /// </summary>
        /// <param name="asyncResult">An IAsyncResult instance obtained by a previous call to BeginGetTempererature.</param>
        /// <returns>
        /// A double, the temperature value.
        /// </returns>
        public virtual double EndGetTemperature(IAsyncResult asyncResult)
        {
            // Must receive the result from BeginGetTemperature on this instance; the type argument
            // double matches the one used in BeginGetTemperature.
            return AsyncHelper.EndMethod<double>(asyncResult);
        }

        /// <summary>
        /// Gets the type of the brasatec interface.
        /// </summary>
        /// <value>
        /// The type of the interface.
        /// </value>
        /// <remarks>
        /// Return Value corresponds to the InterfaceType enum. 
        /// New interface types might be defined, consult the definition for further information. 
        /// </remarks>
        public InterfaceType InterfaceType
        {
            get
            {
                // Constant for this base class and not overridable, so every temperature driver
                // reports the same interface type.
                return Brimeto.Brasatec.Interfaces.InterfaceType.Temperature;
            }
        }
    }
}

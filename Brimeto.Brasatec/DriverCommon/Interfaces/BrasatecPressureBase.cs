using System;
using Brimeto.Brasatec.Interfaces;

namespace Brimeto.Brasatec.DriverCommon.Interfaces
{
    /// <summary>
    /// baseclass for brasatec pressure drivers
    /// </summary>
    public abstract class BrasatecPressureBase : IBrasatecPressure
    {
        /// <summary>
        /// Gets the pressure.
        /// </summary>
        /// <returns>
        /// The measured pressure in mbar. 
        /// </returns>
        public abstract double GetPressure();

        /// <summary>
        /// Starts asynchronously the GetPressure operation.
        /// </summary>
        /// <param name="callback">The callback function.</param>
        /// <param name="state">The state.</param>
        /// <returns>
        /// A System.IAsyncResult instance representing the asynchronous operation, with storage for application-defined data.
        /// </returns>
        public virtual IAsyncResult BeginGetPressure(AsyncCallback callback, object state)
        {
            // Uses the generic BeginMethod with double so the measured value in mbar is kept for
            // EndGetPressure to return.
            return AsyncHelper.BeginMethod<double>(this.GetPressure, callback, state);
        }

        /// <summary>
        /// Starts asynchronously the GetPressure operation.
        /// </summary>
        /// <param name="callback">The callback function.</param>
        /// <returns>
        /// A System.IAsyncResult instance representing the asynchronous operation.
        /// </returns>
        public virtual IAsyncResult BeginGetPressure(AsyncCallback callback)
        {
            // Forwards with a null state, so only the two-argument overload needs overriding.
            return this.BeginGetPressure(callback, null);
        }

        /// <summary>
        /// Ends asynchronously the GetPressure operation.
        /// </summary>
        /// <param name="asyncResult">An System.IAsyncResult instance obtained by a previous call to BeginGetPressure.</param>
        /// <returns>
        /// A double, the pressure value.
        /// </returns>
        public virtual double EndGetPressure(IAsyncResult asyncResult)
        {
            // Must receive the result from BeginGetPressure on this instance; the type argument
            // double matches the one used in BeginGetPressure.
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
                // Constant for this base class and not overridable, so every pressure driver
                // reports the same interface type.
                return Brimeto.Brasatec.Interfaces.InterfaceType.Pressure;
            }
        }
    }
}

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Antenna
{
    using Brimeto.Brasatec.Interfaces.Gnss;
    using Brimeto.Brasatec.Interfaces.Gnss.Antenna;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Abstract generic base class for BRASATEC Antenna
    /// </summary>
    /// <remarks>
    /// <b>Remarks for Step 3:</b>
    /// Please add an attribute of your interface and of your implementation
    /// Attribute is named: <see cref="AssemblyInfo.AssemblyVersionAttribute"/>
    /// Example see BrasatecDataLogSurvey.cs or BrasatecRtkRover.cs
    /// </remarks>
    public abstract class BrasatecAntennaBase : IBrasatecAntenna
    {
        /// <summary>
        /// Enumerates all supported antenna types
        /// </summary>
        /// <returns>Enumerates all supported antenna types</returns>
        public abstract IEnumerable<AntennaType> ListSupportedAntennaTypes();
        /// <summary>
        /// Gets the antenna of the given type.
        /// </summary>
        /// <param name="type">The type of the antenna.</param>
        /// <returns>The antenna of the given type</returns>
        public abstract IAntenna GetAntenna(AntennaType type);
        /// <summary>
        /// Sets the antenna.
        /// </summary>
        /// <param name="antenna">The new antenna.</param>
        public abstract void SetAntenna(IAntennaExternal antenna);
        /// <summary>
        /// Begins the get antenna.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="asyncCallback">The async callback.</param>
        /// <param name="state">The state.</param>
        /// <returns></returns>
        public virtual IAsyncResult BeginGetAntenna(AntennaType type, AsyncCallback asyncCallback, object state)
        {
            // The method group binds to the abstract GetAntenna, so the call is sent to the
            // implementation in the derived class.
            return AsyncHelper.BeginMethod(GetAntenna, type, asyncCallback, state);
        }
        /// <summary>
        /// Begins the get antenna.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="asyncCallback">The async callback.</param>
        /// <returns></returns>
        public virtual IAsyncResult BeginGetAntenna(AntennaType type, AsyncCallback asyncCallback)
        {
            // State is null, so AsyncState is null in the callback.
            return this.BeginGetAntenna(type, asyncCallback, null);
        }
        /// <summary>
        /// Ends the get antenna.
        /// </summary>
        /// <param name="asyncResult">The async result.</param>
        /// <returns></returns>
        public virtual IAntenna EndGetAntenna(IAsyncResult asyncResult)
        {
            // The IAsyncResult must come from BeginGetAntenna; the result is returned as IAntenna,
            // and the caller casts it to the internal or external type.
            return AsyncHelper.EndMethod<IAntenna>(asyncResult);
        }
        /// <summary>
        /// Begins the set antenna.
        /// </summary>
        /// <param name="antenna">The antenna.</param>
        /// <param name="asyncCallback">The async callback.</param>
        /// <param name="state">The state.</param>
        /// <returns></returns>
        public virtual IAsyncResult BeginSetAntenna(IAntennaExternal antenna, AsyncCallback asyncCallback, object state)
        {
            // The explicit type argument selects the one-argument BeginMethod overload for the
            // void SetAntenna.
            return AsyncHelper.BeginMethod<IAntennaExternal>(SetAntenna, antenna, asyncCallback, state);
        }
        /// <summary>
        /// Begins the set antenna.
        /// </summary>
        /// <param name="antenna">The antenna.</param>
        /// <param name="asyncCallback">The async callback.</param>
        /// <returns></returns>
        public virtual IAsyncResult BeginSetAntenna(IAntennaExternal antenna, AsyncCallback asyncCallback)
        {
            // Null state, just like the other short overloads.
            return this.BeginSetAntenna(antenna, asyncCallback, null);
        }
        /// <summary>
        /// Ends the set antenna.
        /// </summary>
        /// <param name="asyncResult">The async result.</param>
        public virtual void EndSetAntenna(IAsyncResult asyncResult)
        {
            // Completes the set call begun by BeginSetAntenna.
            AsyncHelper.EndMethod(asyncResult);
        }
        /// <summary>
        /// Determines whether the specified antenna type is supported.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns>
        ///   <c>true</c> if the specified antenna type is supported; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool IsSupported(AntennaType type)
        {
            // Consistent with ListSupportedAntennaTypes only as long as that list does not change
            // between calls.
            return this.ListSupportedAntennaTypes().Contains(type);
        }
        #region IBrasatecInterface Members

        /// <summary>
        /// Gets type of the BRASATEC interface.
        /// </summary>
        /// <value></value>
        public InterfaceType InterfaceType
        {
            get
            {
                // Fixed identifier that marks this class as the antenna interface.
                return InterfaceTypeGnss.Antenna;
            }
        }

        #endregion
    }
}

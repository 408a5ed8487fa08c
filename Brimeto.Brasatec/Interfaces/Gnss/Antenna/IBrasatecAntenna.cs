using System;
using System.Collections.Generic;

namespace Brimeto.Brasatec.Interfaces.Gnss.Antenna
{
    /// <summary>
    /// The BRASATEC interface that reads and sets the antenna of the receiver.
    /// </summary>
    public interface IBrasatecAntenna : Brasatec.IBrasatecInterface
    {
        /// <summary>
        /// Enumerates all supported antenna types
        /// </summary>
        /// <returns>Enumerates all supported antenna types</returns>
        IEnumerable<AntennaType> ListSupportedAntennaTypes();

        /// <summary>
        /// Gets the antenna of the given type.
        /// </summary>
        /// <param name="type">The type of the antenna.</param>
        /// <returns>The antenna of the given type</returns>
        IAntenna GetAntenna(AntennaType type);

        /// <summary>
        /// Sets the antenna.
        /// </summary>
        /// <param name="antenna">The new antenna.</param>
        void SetAntenna(IAntennaExternal antenna);

        /// <summary>
        /// Begins the get antenna.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="asyncCallback">The async callback.</param>
        /// <param name="state">The state.</param>
        /// <returns></returns>
        IAsyncResult BeginGetAntenna(AntennaType type, AsyncCallback asyncCallback, object state);

        /// <summary>
        /// Begins the get antenna.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="asyncCallback">The async callback.</param>
        /// <returns></returns>
        IAsyncResult BeginGetAntenna(AntennaType type, AsyncCallback asyncCallback);

        /// <summary>
        /// Ends the get antenna.
        /// </summary>
        /// <param name="asyncResult">The async result.</param>
        /// <returns></returns>
        IAntenna EndGetAntenna(IAsyncResult asyncResult);

        /// <summary>
        /// Begins the set antenna.
        /// </summary>
        /// <param name="antenna">The antenna.</param>
        /// <param name="asyncCallback">The async callback.</param>
        /// <param name="state">The state.</param>
        /// <returns></returns>
        IAsyncResult BeginSetAntenna(IAntennaExternal antenna, AsyncCallback asyncCallback, object state);

        /// <summary>
        /// Begins the set antenna.
        /// </summary>
        /// <param name="antenna">The antenna.</param>
        /// <param name="asyncCallback">The async callback.</param>
        /// <returns></returns>
        IAsyncResult BeginSetAntenna(IAntennaExternal antenna, AsyncCallback asyncCallback);

        /// <summary>
        /// Ends the set antenna.
        /// </summary>
        /// <param name="asyncResult">The async result.</param>
        void EndSetAntenna(IAsyncResult asyncResult);

        /// <summary>
        /// Determines whether the specified antenna type is supported.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns>
        ///   <c>true</c> if the specified antenna type is supported; otherwise, <c>false</c>.
        /// </returns>
        bool IsSupported(AntennaType type);
    }
}

using System;
using Brimeto.Brasatec.Interfaces.Gnss;
using Brimeto.Brasatec.Interfaces.Gnss.RtkInitialization;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.RtkInitialization
{

    /// <summary>
    /// Base class for interface. Its purpose is to wrap RTK Initialization protocol.
    ///  
    /// </summary>
    public abstract class BrasatecRtkInitializationBase : IBrasatecRtkInitialization
    {
        /// <summary>
        /// Requests the base station to start an RTK initialization.
        /// </summary>
        public abstract void Reset();


        /// <summary>
        /// Runs the abstract Reset through AsyncHelper, so a subclass only has to implement the
        /// blocking call. The result must be passed back to EndReset.
        /// </summary>
        public virtual IAsyncResult BeginReset(AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod(Reset, callback, state);
        }
        
        /// <summary>
        /// Overload without a state object; it forwards null as the state.
        /// </summary>
        public virtual IAsyncResult BeginReset(AsyncCallback callback)
        {
            return BeginReset(callback, null);
        }

        public virtual void EndReset(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// This is fixed by the class and cannot be overridden, so every subclass reports itself as
        /// the RTK initialization interface.
        /// </summary>
        public InterfaceType InterfaceType
        {
            get { return InterfaceTypeGnss.RtkInitialization; }
        }
    }
}

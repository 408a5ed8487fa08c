/*
 * Gives drivers a partial IBrasatecFace. Subclasses list the supported faces, read the current
 * face and change face. The base builds Begin/End asynchronous pairs for GetFace and ChangeFace by
 * handing those synchronous methods to AsyncHelper, and it answers IsSupported from the subclass
 * list. The Begin overloads that take only a callback pass a null state.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Brimeto.Brasatec.Interfaces.TotalStation;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation
{
    public abstract class BrasatecFaceBase : IBrasatecFace
    {
        public abstract IEnumerable<InstrumentFace> ListSupportedInstrumentFaces();

        public abstract InstrumentFace GetFace();

        public abstract void ChangeFace();

        public virtual IAsyncResult BeginChangeFace(AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod(ChangeFace, callback, state);
        }

        public virtual IAsyncResult BeginChangeFace(AsyncCallback callback)
        {
            return BeginChangeFace(callback, null);
        }

        public virtual void EndChangeFace(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Calls ListSupportedInstrumentFaces again on every call and searches it with Contains, so
        /// an empty list makes every face unsupported.
        /// </summary>
        public virtual bool IsSupported(InstrumentFace face)
        {
            return ListSupportedInstrumentFaces().Contains(face);
        }

        public virtual IAsyncResult BeginGetFace(AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod(GetFace, callback, state);
        }

        public virtual IAsyncResult BeginGetFace(AsyncCallback callback)
        {
            return BeginGetFace(callback, null);
        }

        /// <summary>
        /// The type argument matches the InstrumentFace that GetFace returns when it is run through
        /// BeginGetFace.
        /// </summary>
        public virtual InstrumentFace EndGetFace(IAsyncResult asyncResult)
        {
            return AsyncHelper.EndMethod<InstrumentFace>(asyncResult);
        }

        public InterfaceType InterfaceType
        {
            get
            {
                return InterfaceTypeTotalStation.Face;
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.ServiceInfo;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.ServiceInfo
{
    /// <summary>
    /// This abstract class is the base class for driver implementations implementing the 
    /// <see cref="Brimeto.Brasatec.Interfaces.ServiceInfo.IBrasatecServiceInfo"/> interface.
    /// </summary>
    public abstract class BrasatecServiceInfoBase : Brimeto.Brasatec.Interfaces.ServiceInfo.IBrasatecServiceInfo
    {
        /// <summary>
        /// Gets a collection of <see cref="Brimeto.Brasatec.Interfaces.ServiceInfo.IServiceInfo"/> implementation instances supported by the
        /// current driver implementation.
        /// </summary>
        /// <value>
        /// The service informations.
        /// </value>
        protected abstract IEnumerable<Brimeto.Brasatec.Interfaces.ServiceInfo.IServiceInfo> ServiceInfos { get; }

        /// <summary>
        /// Gets the service information with the specified type.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns></returns>
        public virtual IServiceInfo GetInfo(ServiceInfoType type)
        {
            // SingleOrDefault returns null when no entry has this type and throws
            // InvalidOperationException when two do, so a driver must list each type at most once.
            return ServiceInfos.SingleOrDefault(i => i.ServiceInfoType == type);
        }

        /// <summary>
        /// Gets the information with the specific implementation type.
        /// </summary>
        /// <typeparam name="TServiceInfo">The type of the service information.</typeparam>
        /// <param name="serviceInfoType">Type of the service information.</param>
        /// <returns></returns>
        public virtual TServiceInfo GetInfo<TServiceInfo>(ServiceInfoType<TServiceInfo> serviceInfoType) where TServiceInfo : class, IServiceInfo
        {
            // Null when the type is missing, and also when the matching entry is not a
            // TServiceInfo; the cast hides a type mismatch instead of throwing.
            return ServiceInfos.SingleOrDefault(i => i.ServiceInfoType == serviceInfoType) as TServiceInfo;
        }
        /// <summary>
        /// Gets the information for the given type.
        /// </summary>
        /// <typeparam name="TServiceInfo">The type of the service information.</typeparam>
        /// <returns>
        /// The information for the given type.
        /// </returns>
        public virtual TServiceInfo GetInfo<TServiceInfo>() where TServiceInfo : class, IServiceInfo
        {
            // Matches by runtime class, not by ServiceInfoType; two entries assignable to
            // TServiceInfo, such as a base and a derived class, make this throw.
            return ServiceInfos.OfType<TServiceInfo>().SingleOrDefault();
        }

        /// <summary>
        /// Determines whether the specified type has information.
        /// </summary>
        /// <param name="serviceInfoType">Type of the service information.</param>
        /// <returns>
        ///   <c>true</c> if the specified type has information; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool HasInfo(ServiceInfoType serviceInfoType)
        {
            // Any does not check uniqueness, so this can return true for a type whose GetInfo call
            // would throw because of duplicates.
            return ServiceInfos.Any(i => i.ServiceInfoType == serviceInfoType);
        }
            
        /// <summary>
        /// <para>
        /// Gets service informations asynchronously.
        /// </para>
        /// Use this method to support a progress indicator, if you have a slow connection to sensor.
        /// </summary>
        /// <typeparam name="TServiceInfo">The type of the service information.</typeparam>
        /// <param name="serviceInfoType">Type of the service information.</param>
        /// <param name="callback">The callback.</param>
        /// <param name="state">State of the object.</param>
        /// <returns></returns>
        public virtual IAsyncResult BeginGetInfo<TServiceInfo>(ServiceInfoType<TServiceInfo> serviceInfoType, AsyncCallback callback, object state) where TServiceInfo : class, IServiceInfo
        {
            // Runs the typed GetInfo overload through AsyncHelper; any exception it raises, such
            // as the duplicate case, is left to AsyncHelper to deliver.
            return AsyncHelper.BeginMethod<ServiceInfoType<TServiceInfo>, TServiceInfo>(GetInfo, serviceInfoType, callback, state);
        }

        /// <summary>
        /// Gets service information asynchronously.
        /// Use this method to support a progress indicator, if you have a slow connection to the device.
        /// </summary>
        /// <param name="serviceInfoType">Type of the service information.</param>
        /// <param name="callback">The callback.</param>
        /// <returns></returns>
        public virtual IAsyncResult BeginGetInfo<TServiceInfo>(ServiceInfoType<TServiceInfo> serviceInfoType, AsyncCallback callback) where TServiceInfo : class, IServiceInfo
        {
            // Same as the three-argument overload with a null state object.
            return BeginGetInfo(serviceInfoType, callback, null);
        }
        
        /// <summary>
        /// <para>
        /// Gets service informations asynchronously.
        /// </para>
        /// Use this method to support a progress indicator, if you have a slow connection to sensor.
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <param name="state">State of the object.</param>
        /// <returns></returns>
        public virtual IAsyncResult BeginGetInfo<TServiceInfo>(AsyncCallback callback, object state) where TServiceInfo : class, IServiceInfo
        {
            // Wraps the parameterless lookup, so the match is by CLR type rather than by
            // ServiceInfoType.
            return AsyncHelper.BeginMethod(GetInfo<TServiceInfo>, callback, state);
        }

        /// <summary>
        /// Gets service information asynchronously.
        /// Use this method to support a progress indicator, if you have a slow connection to the device.
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <returns></returns>
        public virtual IAsyncResult BeginGetInfo<TServiceInfo>(AsyncCallback callback) where TServiceInfo : class, IServiceInfo
        {
            // Passes a null state object to the overload above.
            return BeginGetInfo<TServiceInfo>(callback, null);
        }

        /// <summary>
        /// <para>Ends the asynchronous gets information.</para>
        /// Use this method to support a progress indicator, if you have a slow connection to sensor.
        /// </summary>
        /// <typeparam name="TServiceInfo">The type of the service information.</typeparam>
        /// <param name="asyncResult"></param>
        /// <returns></returns>
        public virtual TServiceInfo EndGetInfo<TServiceInfo>(IAsyncResult asyncResult) where TServiceInfo : class, IServiceInfo
        {
            // TServiceInfo should match the type used in the Begin call; the result is produced by
            // AsyncHelper.EndMethod.
            return AsyncHelper.EndMethod<TServiceInfo>(asyncResult);
        }

        /// <summary>
        /// Gets the type of the interface.
        /// </summary>
        /// <value>
        /// The type of the interface.
        /// </value>
        public InterfaceType InterfaceType
        {
            // Constant that identifies this object as the service info interface.
            get { return Brasatec.Interfaces.InterfaceType.ServiceInfo; }
        }

    }
}

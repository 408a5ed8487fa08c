using System;

namespace Brimeto.Brasatec.Interfaces.ServiceInfo
{
    /// <summary>
    /// The BRASATEC interface that provides the service information of the sensor (runtime,
    /// next service date, ...).
    /// </summary>
    public interface IBrasatecServiceInfo : IBrasatecInterface
    {
        /// <summary>
        /// Determines whether the sensor has an information of the given type.
        /// </summary>
        /// <param name="serviceInfoType">The information type.</param>
        /// <returns><c>true</c> if the information exists; otherwise, <c>false</c>.</returns>
        bool HasInfo(ServiceInfoType serviceInfoType);

        /// <summary>
        /// Gets the information of the given type.
        /// </summary>
        /// <param name="type">The information type.</param>
        /// <returns>The information, or null if there is none.</returns>
        IServiceInfo GetInfo(ServiceInfoType type);

        /// <summary>
        /// Gets the information of the given type.
        /// </summary>
        /// <typeparam name="TServiceInfo">The interface of the information.</typeparam>
        /// <param name="serviceInfoType">The information type.</param>
        /// <returns>The information, or null if there is none.</returns>
        TServiceInfo GetInfo<TServiceInfo>(ServiceInfoType<TServiceInfo> serviceInfoType) where TServiceInfo : class, IServiceInfo;

        /// <summary>
        /// Gets the information that implements the given interface.
        /// </summary>
        /// <typeparam name="TServiceInfo">The interface of the information.</typeparam>
        /// <returns>The information, or null if there is none.</returns>
        TServiceInfo GetInfo<TServiceInfo>() where TServiceInfo : class, IServiceInfo;

        /// <summary>
        /// Starts asynchronously the GetInfo operation.
        /// </summary>
        /// <typeparam name="TServiceInfo">The interface of the information.</typeparam>
        /// <param name="serviceInfoType">The information type.</param>
        /// <param name="callback">The callback function.</param>
        /// <param name="state">The state.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginGetInfo<TServiceInfo>(ServiceInfoType<TServiceInfo> serviceInfoType, AsyncCallback callback, object state) where TServiceInfo : class, IServiceInfo;

        /// <summary>
        /// Starts asynchronously the GetInfo operation.
        /// </summary>
        /// <typeparam name="TServiceInfo">The interface of the information.</typeparam>
        /// <param name="serviceInfoType">The information type.</param>
        /// <param name="callback">The callback function.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginGetInfo<TServiceInfo>(ServiceInfoType<TServiceInfo> serviceInfoType, AsyncCallback callback) where TServiceInfo : class, IServiceInfo;

        /// <summary>
        /// Starts asynchronously the GetInfo operation.
        /// </summary>
        /// <typeparam name="TServiceInfo">The interface of the information.</typeparam>
        /// <param name="callback">The callback function.</param>
        /// <param name="state">The state.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginGetInfo<TServiceInfo>(AsyncCallback callback, object state) where TServiceInfo : class, IServiceInfo;

        /// <summary>
        /// Starts asynchronously the GetInfo operation.
        /// </summary>
        /// <typeparam name="TServiceInfo">The interface of the information.</typeparam>
        /// <param name="callback">The callback function.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginGetInfo<TServiceInfo>(AsyncCallback callback) where TServiceInfo : class, IServiceInfo;

        /// <summary>
        /// Ends asynchronously the GetInfo operation.
        /// </summary>
        /// <typeparam name="TServiceInfo">The interface of the information.</typeparam>
        /// <param name="asyncResult">The <see cref="IAsyncResult"/> returned by BeginGetInfo.</param>
        /// <returns>The information, or null if there is none.</returns>
        TServiceInfo EndGetInfo<TServiceInfo>(IAsyncResult asyncResult) where TServiceInfo : class, IServiceInfo;
    }
}

using System;

namespace Brimeto.Brasatec.Interfaces.SensorProperties
{
    /// <summary>
    /// The BRASATEC interface that provides the properties of the sensor (name, model, serial
    /// number, firmware, ...).
    /// </summary>
    public interface IBrasatecSensorProperties : IBrasatecInterface
    {
        /// <summary>
        /// Determines whether the sensor has a property of the given type.
        /// </summary>
        /// <param name="sensorPropertyType">The property type.</param>
        /// <returns><c>true</c> if the property exists; otherwise, <c>false</c>.</returns>
        bool HasProperty(SensorPropertyType sensorPropertyType);

        /// <summary>
        /// Gets the property of the given type.
        /// </summary>
        /// <param name="sensorPropertyType">The property type.</param>
        /// <returns>The property, or null if there is none.</returns>
        ISensorProperty GetProperty(SensorPropertyType sensorPropertyType);

        /// <summary>
        /// Gets the property of the given type.
        /// </summary>
        /// <typeparam name="TSensorProperty">The interface of the property.</typeparam>
        /// <param name="sensorPropertyType">The property type.</param>
        /// <returns>The property, or null if there is none.</returns>
        TSensorProperty GetProperty<TSensorProperty>(SensorPropertyType<TSensorProperty> sensorPropertyType)
            where TSensorProperty : class, ISensorProperty;

        /// <summary>
        /// Gets the property that implements the given interface.
        /// </summary>
        /// <typeparam name="TSensorProperty">The interface of the property.</typeparam>
        /// <returns>The property, or null if there is none.</returns>
        TSensorProperty GetProperty<TSensorProperty>() where TSensorProperty : class, ISensorProperty;

        /// <summary>
        /// Starts asynchronously the GetProperty operation.
        /// </summary>
        /// <typeparam name="TSensorProperty">The interface of the property.</typeparam>
        /// <param name="callback">The callback function.</param>
        /// <param name="state">The state.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginGetProperty<TSensorProperty>(AsyncCallback callback, object state) where TSensorProperty : class, ISensorProperty;

        /// <summary>
        /// Starts asynchronously the GetProperty operation.
        /// </summary>
        /// <typeparam name="TSensorProperty">The interface of the property.</typeparam>
        /// <param name="callback">The callback function.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginGetProperty<TSensorProperty>(AsyncCallback callback) where TSensorProperty : class, ISensorProperty;

        /// <summary>
        /// Ends asynchronously the GetProperty operation.
        /// </summary>
        /// <typeparam name="TSensorProperty">The interface of the property.</typeparam>
        /// <param name="asyncResult">The <see cref="IAsyncResult"/> returned by BeginGetProperty.</param>
        /// <returns>The property, or null if there is none.</returns>
        TSensorProperty EndGetProperty<TSensorProperty>(IAsyncResult asyncResult) where TSensorProperty : class, ISensorProperty;
    }
}

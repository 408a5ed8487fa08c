using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.SensorProperties;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.SensorProperties
{
	/// <summary>
	/// This abstract class is the base class for driver implementations implementing the 
	/// <see cref="Brimeto.Brasatec.Interfaces.SensorProperties.IBrasatecSensorProperties"/> interface.
	/// </summary>
	public abstract class BrasatecSensorPropertiesBase : Brimeto.Brasatec.Interfaces.SensorProperties.IBrasatecSensorProperties
	{
		/// <summary>
		/// Gets a collection of <see cref="Brimeto.Brasatec.Interfaces.SensorProperties.ISensorProperty"/> implementation instances supported by the
		/// current driver implementation.
		/// </summary>
		protected abstract IEnumerable<Brimeto.Brasatec.Interfaces.SensorProperties.ISensorProperty> Properties { get; }

		/// <summary>
		/// Gets the property for the specific <see cref="SensorPropertyType{TSensorProperty}">sensor property type</see>.
		/// </summary>
		/// <typeparam name="TSensorProperty">The type of the sensor property.</typeparam>
		/// <param name="sensorPropertyType">
		/// Specifies which type of property will be returned. There are <see cref="Brimeto.Brasatec.Interfaces.SensorProperties.SensorPropertyType"/> generic methods providing common type.
		/// </param>
		/// <returns>
		/// The <i>TSensorProperty</i> instance of the specific type.
		/// </returns>
		public virtual TSensorProperty GetProperty<TSensorProperty>(SensorPropertyType<TSensorProperty> sensorPropertyType) where TSensorProperty : class, ISensorProperty
		{
			// Null when no entry has this type or when the match is not a TSensorProperty; it
			// throws InvalidOperationException if two entries share the type.
			return Properties.SingleOrDefault(m => m.SensorPropertyType == sensorPropertyType) as TSensorProperty;
		}

		/// <summary>
		/// Property of the specific type..
		/// </summary>
		/// <typeparam name="TSensorProperty">Type of the sensor property to be returned.</typeparam>
		/// <returns>Sensor property of the specific type.</returns>
		public virtual TSensorProperty GetProperty<TSensorProperty>() where TSensorProperty : class, ISensorProperty
		{
			// Matches by CLR type, like OfType, and throws if more than one entry is assignable to
			// TSensorProperty, including base and derived pairs.
			return Properties.SingleOrDefault(n => n is TSensorProperty) as TSensorProperty;
		}

		/// <summary>
		/// Determines if the sensor supports the specified sensor property.
		/// </summary>
		/// <param name="sensorPropertyType">Type of the sensor property.</param>
		/// <returns></returns>
		public virtual bool HasProperty(SensorPropertyType sensorPropertyType)
		{
			// Any does not check for duplicates, so a true result does not guarantee that
			// GetProperty succeeds.
			return Properties.Any(o => o.SensorPropertyType == sensorPropertyType);
		}

		/// <summary>
		/// Gets the property of the sensor.
		/// </summary>
		/// <param name="sensorPropertyType">Type of the sensor property.</param>
		/// <returns></returns>
		public virtual ISensorProperty GetProperty(SensorPropertyType sensorPropertyType)
		{
			// Returns null when the type is absent and throws if it appears more than once.
			return Properties.SingleOrDefault(p => p.SensorPropertyType == sensorPropertyType);
		}

		/// <summary>
		/// <para>Begins getting the property of a specific type asynchronously.</para>
		/// Use this method to support a progress indicator, if you have a slow connection to the device.
		/// </summary>
		/// <typeparam name="TSensorProperty">The type of the sensor property.</typeparam>
		/// <param name="callback">The callback.</param>
		/// <param name="state">State of the object.</param>
		/// <returns></returns>
		public virtual IAsyncResult BeginGetProperty<TSensorProperty>(AsyncCallback callback, object state) where TSensorProperty : class, ISensorProperty
		{
			// Wraps the type-matched overload, so the async result follows the same null and throw
			// rules.
			return AsyncHelper.BeginMethod(GetProperty<TSensorProperty>, callback, state);
		}

		/// <summary>
		/// <para>Begins the asynchronous get property.</para>
		/// Use this method to support a progress indicator, if you have a slow connection to the device.
		/// </summary>
		/// <typeparam name="TSensorProperty">The type of the sensor property.</typeparam>
		/// <param name="callback">The callback.</param>
		/// <returns></returns>
		public virtual IAsyncResult BeginGetProperty<TSensorProperty>(AsyncCallback callback) where TSensorProperty : class, ISensorProperty
		{
			// Passes a null state object to the overload above.
			return this.BeginGetProperty<TSensorProperty>(callback, null);
		}

		/// <summary>
		/// <para>Ends the asynchronous get property.</para>
		/// Use this method to support a progress indicator, if you have a slow connection to the device.
		/// </summary>
		/// <typeparam name="TSensorProperty">The type of the sensor property.</typeparam>
		/// <param name="asyncResult">The result of the async call.</param>
		/// <returns></returns>
		public virtual TSensorProperty EndGetProperty<TSensorProperty>(IAsyncResult asyncResult) where TSensorProperty : class, ISensorProperty
		{
			// TSensorProperty should match the type given to BeginGetProperty; the result is
			// produced by AsyncHelper.EndMethod.
			return AsyncHelper.EndMethod<TSensorProperty>(asyncResult);
		}

		/// <summary>
		/// Gets the type of the interface.
		/// </summary>
		/// <value>
		/// The type of the interface.
		/// </value>
		public InterfaceType InterfaceType
		{
			get { return Brasatec.Interfaces.InterfaceType.SensorProperties; }
		}

	}
}

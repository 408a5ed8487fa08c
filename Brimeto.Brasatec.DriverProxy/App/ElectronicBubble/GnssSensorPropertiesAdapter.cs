/*
 * Builds the property list for a GNSS sensor by adding a receiver ID and a channel count to the
 * properties the base class supplies. The constructor requires a connected sensor, reads both
 * values once through Interface and keeps them as snapshots. The Properties getter checks the
 * connection again and appends whichever snapshots exist after the base list.
 */
using System.Collections.Generic;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.SensorProperties;
using Brimeto.Brasatec.DriverProxy.Common.Bridge.Features.SensorProperties;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.Gnss.Bridge;
using Brimeto.Brasatec.DriverProxy.Gnss.Wrapper;
using Brimeto.Brasatec.Interfaces.Gnss.SensorProperties;
using Brimeto.Brasatec.Interfaces.SensorProperties;


namespace App.ElectronicBubble
{
	class GnssSensorPropertiesAdapter : BrasatecSensorProperties
	{
		private readonly ProxyGnssSensor _Sensor;
		private readonly ISensorNumberOfChannelsProperty _NumberOfChannels;
		private readonly ISensorReceiverIdProperty _ReceiverId;

		public GnssSensorPropertiesAdapter(ProxyGnssSensor sensor, IBrasatecInterfaceProxy proxy) : base(sensor, proxy)
		{
			_Sensor = sensor;

			// This check runs after base(sensor, proxy) has already executed, so the base
			// constructor runs even when this throws.
			if (_Sensor.ConnectionState != ConnectionState.Connected) 
				throw new NotConnectedException();
			
			var numberOfChannels = Interface.getProperty(SensorPropertyTypeProxy.SensorPropertyType_NumberOfChannels);
			// A null result leaves the field null, so Properties leaves the property out instead
			// of reporting a default.
			if (numberOfChannels != null)
			{
				var numb = INumberOfChannelsPropertyProxy.getNumberOfChannelsProperty(numberOfChannels).getValue();
				_NumberOfChannels = new SensorNumberOfChannelsProperty {Value = numb};
			}

			var receiverId = Interface.getProperty(SensorPropertyTypeProxy.SensorPropertyType_ReceiverID);
			if (receiverId != null)
			{
				var id = IReceiverIdPropertyProxy.getReceiverIdProperty(receiverId).getValue();
				_ReceiverId = new SensorReceiverIdProperty {Value = id};
			}
		}

		protected override IEnumerable<ISensorProperty> Properties
		{
			get
			{
				if (_Sensor.ConnectionState != ConnectionState.Connected) throw new NotConnectedException();
				var props = new List<ISensorProperty>();
				// A new list is built on each call: base properties first, then the receiver ID,
				// then the channel count.
				props.AddRange(base.Properties);

				if(_ReceiverId != null) props.Add(_ReceiverId);
				if(_NumberOfChannels != null) props.Add(_NumberOfChannels);

				return props;
			}
		}
	}
}

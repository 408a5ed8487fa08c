/*
 * Reads the instrument temperature after checking the connection, and does not bracket the call
 * with CommandBegin/CommandEnd.
 */
using Brimeto.Brasatec.DriverCommon.Interfaces;

namespace App.Variables
{
    /// <summary>
    /// Temperature class of the SX Architecture.
    /// </summary>
    internal class TemperatureSensor : BrasatecTemperatureBase
    {
        private readonly XnpCameraSensor _connection;

        public TemperatureSensor(XnpCameraSensor connection)
        {
            _connection = connection;
        }

        public override double GetTemperature()
        {
            _connection.CheckConnected();
            return _connection.Instrument.GetTemperature();
        }
    }
}

/*
 * Holds a Bluetooth parameter and builds the two kinds of it: an address form, checked before it
 * is wrapped, and a COM port form, passed through unchecked. Both builders return the new
 * parameter and leave BluetoothParameter unchanged.
 */
using System;
using System.Text.RegularExpressions;
using Brimeto.Brasatec.Connection;

namespace Brimeto.Brasatec.DriverCommon.Connection
{
    public class BluetoothSettingsBase : IBluetoothSettings
    {
        // Constructors
        protected BluetoothSettingsBase()
        {}

        // Public Members
        public virtual IBluetoothParameter BluetoothParameter
        {
            get => _bluetoothParameter;

            set => _bluetoothParameter = value;
        }


        public IBluetoothParameterAddress CreateBluetoothParameter(string address)
        {
            if(String.IsNullOrEmpty(address))
            {
                throw new ArgumentException("Bluetooth Device Address is not specified");
            }
            // The address must be exactly 12 characters with no separators, such as
            // "00A1B2C3D4E5"; the colon form "00:A1:B2:C3:D4:E5" has 17 characters and fails here.
            if(address.Length != 12)
            {
                throw new ArgumentException("Invalid Bluetooth address [number of characters]");
            }
            // Allows only ASCII letters and digits; the empty match that * permits never matters,
            // because the length check above has already run.
            Regex regex = new Regex("^[a-zA-Z0-9]*$");
            if(!regex.IsMatch(address))
            {
                throw new ArgumentException("Invalid Bluetooth address [Invalid characters]");
            }

            return CreateBluetoothParameterInternal(address);
        }


        protected IBluetoothParameterAddress CreateBluetoothParameterInternal(string address) =>
            new BluetoothParameterAddress {Address = address};


        /// <summary>
        /// The port number is wrapped as given, with no range check.
        /// </summary>
        public IBluetoothParameterComPort CreateBluetoothParameter(int port) =>
            new BluetoothParameterComPort {Port = port};


        // Private Members
        private IBluetoothParameter _bluetoothParameter;
    }
}

/*
 * Holds a Bluetooth device's name and address; the constructor sets both through private setters,
 * so they are read-only afterwards.
 */
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Rtk
{
    public class BluetoothDevice : IBluetoothDevice
    {
        string _name;
        string address;

        /// <summary>
        /// Takes the address first and the name second, which is the reverse of the order the
        /// properties are declared in.
        /// </summary>
        public BluetoothDevice(string adress, string name)
        {
            this.Name = name;
            this.Address = adress;
        }

        public string Name
        {
            get { return _name; }
            private set { _name = value; }
        }

        public string Address
        {
            get { return address; }
            private set { address = value; }
        }
    }
}

namespace Brimeto.Types.Devices
{
    /// <summary>
    /// A protocol interface a device answers on.
    /// </summary>
    class InterfaceDefinition
    {
        public InterfaceDefinition(int id, string name)
        {
            Id = id;
            Name = name;
        }

        public int Id { get; private set; }

        public string Name { get; private set; }
    }

    /// <summary>
    /// A device type and the interfaces it offers.
    /// </summary>
    abstract class DeviceDefinition
    {
        public abstract InterfaceDefinition[] Interfaces { get; }

        public abstract int DeviceType { get; }

        public abstract string DeviceName { get; }
    }

    /// <summary>
    /// The devices of one protocol assembly.
    /// </summary>
    interface IProtocolDefinition
    {
        DeviceDefinition[] ProtocolDevices { get; }
    }
}

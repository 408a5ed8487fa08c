namespace Brimeto.Types.Devices
{
    /// <summary>
    /// A data type of the protocol, identified on the wire by its type id.
    /// </summary>
    abstract class DeviceValueType : TrblSerializeRoot
    {
        public abstract ushort Type_Id { get; }
    }

    /// <summary>
    /// A device variable: id within a category on one protocol interface.
    /// </summary>
    abstract class VariableType : TrblSerializeRoot
    {
        public abstract ushort Variable_Id { get; }

        public abstract ushort Category { get; }

        public abstract byte Func_InterfaceId { get; }
    }
}

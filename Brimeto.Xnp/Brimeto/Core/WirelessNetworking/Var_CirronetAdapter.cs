/*
 * Wraps a single wide-string port name as a device variable with a fixed variable id, category and
 * interface id. The port name is the only field written to and parsed from the stream. Equality
 * compares that name alone.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.WirelessNetworking
{
    [Brimeto.Types.Variable]
    internal class Var_CirronetAdapter : VariableType
    {
        TStringW _comPortName;
        /// <summary>
        /// The high byte of this id, 0xFD, is the same value that Func_InterfaceId returns.
        /// </summary>
        public const ushort VariableId = 0xFD07;

        public Var_CirronetAdapter()
        {
            _comPortName = new TStringW();
        }

        /// <summary>
        /// Keeps the given string object as is; a null here would fail on the first serialize or
        /// compare.
        /// </summary>
        public Var_CirronetAdapter(TStringW comPortName)
        {
            _comPortName = comPortName;
        }

        public TStringW ComPortName { get { return _comPortName; } set {_comPortName = value;} }
        public override UInt16 Variable_Id { get {return VariableId;}}
        public override UInt16 Category { get {return 0x02;}}
        public override byte Func_InterfaceId { get { return 0xFD; }}
        /// <summary>
        /// A constant hash keeps equal instances on the same hash code.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
        /// <summary>
        /// Only an exact Var_CirronetAdapter is compared, on the port name; other runtime types
        /// defer to base.Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            if (obj.GetType() != typeof(Var_CirronetAdapter))
                return base.Equals(obj);
            Var_CirronetAdapter ins = (Var_CirronetAdapter)obj;
            if (!this._comPortName.Equals(ins._comPortName))
                return false;
            return true;
        } //Equals

        /// <summary>
        /// Both null is equal, a null left side is unequal, and otherwise Equals decides.
        /// </summary>
        public static bool operator ==(Var_CirronetAdapter a, Var_CirronetAdapter b)
        {
            if ((object)a == null && (object)b == null)
            {
                return true;
            }
            if ((object)a != null)
            {
                return a.Equals(b);
            }

            return false;
        } //operator '=='

        public static bool operator !=(Var_CirronetAdapter a, Var_CirronetAdapter b)
        {
            return !(a == b);
        } //operator '!='

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                _comPortName.ToBinaryStream(writer);
                }
            catch (Exception ex)
            {
                throw;
            }
        }//ToBinaryStream

        /// <summary>
        /// Reads only the port name and ignores count. On failure Parsed becomes Failed and the
        /// exception is rethrown.
        /// </summary>
        public override void ParseBinaryStream( BinaryReader reader, int count )
        {
            try
            {
                Globals.UnPack( reader, out _comPortName );
                Parsed = ParsedStatus.Complete;
            }
            catch ( Exception ex )
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }//ParseBinaryStream
    }
}

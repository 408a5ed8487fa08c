/*
 * Holds the register list returned by the Ov5642ReadReg function (id 9, interface 27) and converts
 * it to and from a binary stream. The list is stored as a TArray of StringPairValue items. The
 * Registers property exposes it as a plain StringPairValue[] through explicit casts, while
 * serialization hands the whole TArray to its own ToBinaryStream and to Globals.UnPack.
 */
using System;
using System.IO;
using System.ComponentModel;

using Brimeto;
using Brimeto.Types;           //  Various
using Brimeto.Types.Devices;   //  Device Reponse
using Brimeto.Sally.CameraS; //  Special Brimeto enumeration.

namespace App.Variables
{
    [Response()]
    [Obsolete]
    internal class ReadRegistersResponse : DeviceResponse<ReadRegistersResponse>
    {
        #region Variables
        private TArray<StringPairValue> _registers;
        /// <summary>
        /// Func_Id returns this value, 9.
        /// </summary>
        public const byte ReadRegisterCommandId = 9;
        #endregion

        #region Constructor
        public ReadRegistersResponse()
        {
            // Starts with an empty TArray, so ToBinaryStream on a new instance has a list to
            // write.
            _registers = new TArray<StringPairValue>();
        }

        public ReadRegistersResponse(TArray<StringPairValue> registers)
        {
            _registers = registers;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Both get and set go through the explicit conversion operators between
        /// TArray&lt;StringPairValue&gt; and StringPairValue[], so callers never handle the TArray
        /// directly.
        /// </summary>
        public StringPairValue[] Registers
        {
            get
            {
                return (StringPairValue[])_registers;
            }
            set
            {
                _registers = (TArray<StringPairValue>)value;
            }
        }
        #endregion

        #region DeviceFunction Metadata
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        public override byte Func_Id { get { return ReadRegisterCommandId; } }
        public override string Func_Name { get { return "Ov5642ReadReg"; } }
        public override byte Func_InterfaceId { get { return 27; } }
        public override TU16 DefaultTimeOut { get { return 10; } }
        #endregion

        #region Methods
        #region TrblDetails
        /// <summary>
        /// Delegates the entire list to TArray.ToBinaryStream, so the wire layout of the list is
        /// whatever that method produces. The catch rethrows without change.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                _registers.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Replaces _registers with the list unpacked by Globals.UnPack, ignoring count. Parsed
        /// becomes OK after the unpack, or Failed just before the exception is rethrown.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out _registers);

                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion
        #endregion
    }
}

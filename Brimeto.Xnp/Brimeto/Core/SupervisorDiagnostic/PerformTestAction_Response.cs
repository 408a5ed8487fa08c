using System;
using System.IO;
using System.ComponentModel;
using System.Xml.Serialization;
using Brimeto.Types.Devices;
using Brimeto.Types;
namespace Brimeto.Core.SupervisorDiagnostic
{
    /// <summary>
    /// Reply to PerformTestAction (0x12). The result is a free-length array of TU32 values that
    /// depend on the action.
    /// </summary>
    [Response]
    internal class PerformTestAction_Response : DeviceResponse<PerformTestAction_Response>
    {
        public const byte Id = 0x12;

        TArray<TU32> _result;

        public PerformTestAction_Response()
        {
            // The default is an empty array rather than null, so serializing a default response
            // does not throw.
            this._result = new TArray<TU32>();
        }

        public PerformTestAction_Response(TArray<TU32> result)
        {
            this._result = result;
        }

        public TU32[] Result
        {
            get
            {
                return (TU32[])this._result;
            }
            set
            {
                this._result = (TArray<TU32>)value;
            }
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        public override byte Func_Id
        {
            get
            {
                return Id;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "PerformTestAction";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 0xFE;
            }
        }

        public override TU16 DefaultTimeOut
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// The wire form is just the array. Its length and element encoding come from TArray.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this._result.ToBinaryStream(writer);
            }
            catch(Exception e)
            {
                throw;
            }
        }

        /// <summary>
        /// The count argument is ignored. Parsed becomes Complete only after the array unpacks.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                Globals.UnPack(reader, out this._result);
                this.Parsed = ParsedStatus.Complete;
            }
            catch (Exception e)
            {
                // On failure the status is set to Failed before the rethrow, so partial data is
                // never reported as complete.
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}

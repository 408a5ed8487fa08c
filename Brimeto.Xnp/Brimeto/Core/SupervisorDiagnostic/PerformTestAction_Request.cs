using System;
using System.IO;
using System.ComponentModel;
using System.Xml.Serialization;
using Brimeto.Types.Devices;
using Brimeto.Types;
namespace Brimeto.Core.SupervisorDiagnostic
{
    /// <summary>
    /// Request for function 0x12. It shares its id and interface with PerformTestAction_Response,
    /// so the pair is matched by id.
    /// </summary>
    [Request]
    internal class PerformTestAction_Request : DeviceRequest<PerformTestAction_Request>
    {
        public const byte Id = 0x12;

        TestAction _action;

        TArray<TU32> _paramters;

        public PerformTestAction_Request()
        {
            // The default action is None and the parameter list is empty, so an unset request
            // still serializes.
            this._action = TestAction.None;
            this._paramters = new TArray<TU32>();
        }

        /// <summary>
        /// The action and parameters are stored as given. The meaning of each parameter depends on
        /// the action.
        /// </summary>
        public PerformTestAction_Request(TestAction action, TArray<TU32> paramters)
        {
            this._action = action;
            this._paramters = paramters;
        }

        public TestAction Action
        {
            get
            {
                return this._action;
            }
            set
            {
                this._action = value;
            }
        }

        public TU32[] Paramters
        {
            get
            {
                return (TU32[])this._paramters;
            }
            set
            {
                this._paramters = (TArray<TU32>)value;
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

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The action enum goes first and the parameter array second. ParseBinaryStream
                // reads them in the same order, so both must change together.
                CalrivoSerializeRoot.WriteEnum<TestAction>(this._action, writer);
                this._paramters.ToBinaryStream(writer);
            }
            catch(Exception e)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                // ReadEnum returns a value that is cast back to TestAction. A value outside the
                // enum is not rejected here.
                this._action = (TestAction)CalrivoSerializeRoot.ReadEnum<TestAction>(reader);
                Globals.UnPack(reader, out this._paramters);
                this.Parsed = ParsedStatus.Complete;
            }
            catch (Exception e)
            {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}

/*
 * Describes the PanoramaComplete event, id 14 on interface 14, whose only payload is a TU32
 * result, and moves it to and from a binary stream. It is marked Obsolete, so the compiler warns
 * wherever it is used. ToBinaryStream writes the result. ParseBinaryStream reads it back and
 * records success or failure in the base Parsed status.
 */
namespace App.Variables
{
    using System;

    [System.Obsolete()]
    [Brimeto.Types.DeviceEventAttribute]
    internal class PanoramaCompleteEvent2 : Brimeto.Types.Devices.DeviceEventFromServer<PanoramaCompleteEvent2>
    {
        private Brimeto.Types.TU32 result;
        /// <summary>
        /// Func_Id returns the same number, and here the event id and the interface id are both 14.
        /// </summary>
        public const byte EventId = 14;

        public PanoramaCompleteEvent2()
        {
            this.result = new Brimeto.Types.TU32();
        }

        public PanoramaCompleteEvent2(Brimeto.Types.TU32 result)
        {
            this.result = result;
        }

        public Brimeto.Types.TU32 Result
        {
            get
            {
                return this.result;
            }

            set
            {
                this.result = value;
            }
        }

        public override byte Func_Id
        {
            get
            {
                return 14;
            }
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "PanoramaComplete";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 14;
            }
        }

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                this.result.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the single TU32 and only then marks the event Parsed. If the read throws, Parsed
        /// becomes ParseError before the exception goes on to the caller, so the failure can still
        /// be seen on the object.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TU32>(reader, out this.result);
                base.Parsed = Brimeto.Types.ParsedStatus.Parsed;
            }
            catch (System.Exception)
            {
                base.Parsed = Brimeto.Types.ParsedStatus.ParseError;
                throw;
            }
        }
    }
}

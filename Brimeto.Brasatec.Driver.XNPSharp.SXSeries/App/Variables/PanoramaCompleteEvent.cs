/*
 * Defines the PanoramaComplete event sent from the server, function 2 on interface 49. Its only
 * content is a 32-bit counter, written and read through the stream methods.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.FileTransfer;


namespace App.Variables
{
[Brimeto.Types.DeviceEventAttribute()]
    internal class PanoramaCompleteEvent : DeviceEventFromServer<PanoramaCompleteEvent>
    {
        private TU32 counter;
        public const byte FuncIdValue = 2;
        public TU32 Counter
        {
            get
            {
                return counter;
            }
            set
            {
                counter = value;
            }
        }
        public PanoramaCompleteEvent()
        {
        counter = new TU32();
        }
        public PanoramaCompleteEvent(TU32 counter)
        {
            this.counter = counter;
        }
        /// <summary>
        /// Returns the literal 2 rather than FuncIdValue, so the two must be kept equal by hand.
        /// </summary>
        public override byte Func_Id
        {
            get
            {
                return 2;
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

        /// <summary>
        /// PanoramaUpdateEvent uses the same interface id, with function 1.
        /// </summary>
        public override byte Func_InterfaceId
        {
            get
            {
                return 49;
            }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            counter.ToBinaryStream(writer);
        }

        /// <summary>
        /// Parsed becomes Good when the counter reads; on failure it becomes Error and the
        /// exception is rethrown.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack<TU32>(reader, out counter);
                base.Parsed = ParsedStatus.Good;
            }
            catch (Exception)
            {
                base.Parsed = ParsedStatus.Error;
                throw;
            }
        }

    }
}

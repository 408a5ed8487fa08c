/*
 * Describes a client event with function id 2 on interface 38 carrying two PairedValue items, a
 * ModeSettingValue, a Temperature and a TransformMode. ToBinaryStream writes Transform, Offset,
 * Reference and Temperature, then the enum last, and ParseBinaryStream reads them in the same
 * sequence. Because the payload starts with a PairedValue, its leading bytes have the same layout
 * as the whole payload of TelescopeToInstrumentTransformObsoleteEvent, which shares the interface
 * id and uses event code 1.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.CommonDiagnostics;

namespace App.Variables
{
// ***** Client Event Driver -> ComAgent ***********
    [ClientEvent]
    internal class TelescopeToInstrumentTransformEvent : DeviceEventFromClient<TelescopeToInstrumentTransformEvent>
    {
        /// <summary>
        /// Event code 2 on interface 38, distinct from the obsolete event's code 1 on the same
        /// interface.
        /// </summary>
        public const byte EventCode = 2;
// ***** Constructors ***********
        public TelescopeToInstrumentTransformEvent()
        {
            this.teInstXform = new PairedValue();
            this.rawTilt = new ModeSettingValue();
            this.bInstXform = new PairedValue();
            this.errorTilt = new Temperature();
            // Mode starts at TransformMode.None, and the other four fields get default-constructed
            // instances.
            this.errorCode = TransformMode.None;
        }
        public TelescopeToInstrumentTransformEvent(PairedValue teInstXform, ModeSettingValue rawTilt, PairedValue bInstXform, Temperature errorTilt, TransformMode errorCode)
        {
            this.teInstXform = teInstXform;
            this.rawTilt = rawTilt;
            this.bInstXform = bInstXform;
            this.errorTilt = errorTilt;
            this.errorCode = errorCode;
        }
// ***** Data Members ***********
        PairedValue teInstXform;
        /// <summary>
        /// The fields sit under names unlike their properties: rawTilt is Offset, bInstXform is
        /// Reference, errorTilt is Temperature and errorCode is Mode.
        /// </summary>
        ModeSettingValue rawTilt;
        PairedValue bInstXform;
        Temperature errorTilt;
        TransformMode errorCode;
// ***** Public Properties ***********
        public PairedValue Transform
        {
            get { return this.teInstXform; }
            set { this.teInstXform = value; }
        }
        public ModeSettingValue Offset
        {
            get { return this.rawTilt; }
            set { this.rawTilt = value; }
        }
        public PairedValue Reference
        {
            get { return this.bInstXform; }
            set { this.bInstXform = value; }
        }
        public Temperature Temperature
        {
            get { return this.errorTilt; }
            set { this.errorTilt = value; }
        }
        public TransformMode Mode
        {
            get { return this.errorCode; }
            set { this.errorCode = value; }
        }
// ***** DeviceEventFromClient Overidden Properities and Methods ***********
        public override byte Func_Id
        {
            get { return EventCode; }
        }
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
        public override String Func_Name
        {
            get { return "TelescopeToInstrumentTransform"; }
        }
        public override byte Func_InterfaceId
        {
            get { return 38; }
        }

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                this.teInstXform.ToBinaryStream(writer);
                this.rawTilt.ToBinaryStream(writer);
                this.bInstXform.ToBinaryStream(writer);
                this.errorTilt.ToBinaryStream(writer);
                // The enum is written after the four structured values, unlike CloseRequest, which
                // puts its enum first, so it must stay last on both the write and read sides.
                TrblSerializeRoot.WriteEnum<TransformMode>(this.errorCode, writer);
            }
            catch (Exception)
            {
                throw;
            }
        } // ToBinaryStream
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack<PairedValue>(reader, out this.teInstXform);
                Globals.UnPack<ModeSettingValue>(reader, out this.rawTilt);
                Globals.UnPack<PairedValue>(reader, out this.bInstXform);
                Globals.UnPack<Temperature>(reader, out this.errorTilt);
                // Read last to match its write position; reading it in any other position would
                // misalign the fields.
                this.errorCode = (TransformMode)TrblSerializeRoot.ReadEnum<TransformMode>(reader);
                // Reached only when all five reads succeed.
                this.Parsed = ParsedStatus.FullyParsed;
            }
            catch (Exception)
            {
                // A failed read leaves the fields read before it updated, records ParseFailure and
                // rethrows.
                this.Parsed = ParsedStatus.ParseFailure;
                throw;
            }
        } // ParseBinaryStream
    } // TelescopeToInstrumentTransformEvent
} // App.Variables

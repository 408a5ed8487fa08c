/*
 * Describes the older form of the telescope-to-instrument event: function id 1 on interface 38,
 * with a single PairedValue as its whole payload. Its Func_Name carries an _Obsolete suffix.
 * TelescopeToInstrumentTransformEvent uses code 2 on the same interface and has that same
 * PairedValue as its first field.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
// ***** Client Event Driver -> ComAgent ***********
    [ClientEvent]
    internal class TelescopeToInstrumentTransformObsoleteEvent : DeviceEventFromClient<TelescopeToInstrumentTransformObsoleteEvent>
    {
        /// <summary>
        /// Differs from the code 2 used by the newer event on interface 38.
        /// </summary>
        public const byte EventCode = 1;
// ***** Constructors ***********
        public TelescopeToInstrumentTransformObsoleteEvent()
        {
            // Default-constructed so a new event can be serialized without setting Transform.
            this.teInstXform = new PairedValue();
        }
        public TelescopeToInstrumentTransformObsoleteEvent(PairedValue teInstXform)
        {
            this.teInstXform = teInstXform;
        }
// ***** Data Members ***********
        PairedValue teInstXform;
// ***** Public Properties ***********
        public PairedValue Transform
        {
            get { return this.teInstXform; }
            set { this.teInstXform = value; }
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
            get { return "TelescopeToInstrumentTransform_Obsolete"; }
        }
        public override byte Func_InterfaceId
        {
            get { return 38; }
        }
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // Serializes through the PairedValue's own ToBinaryStream, and nothing is written
                // around it.
                this.teInstXform.ToBinaryStream(writer);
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
                // A successful read marks the event FullyParsed; a failure records ParseFailure
                // and rethrows.
                Globals.UnPack<PairedValue>(reader, out this.teInstXform);
                this.Parsed = ParsedStatus.FullyParsed;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.ParseFailure;
                throw;
            }
        } // ParseBinaryStream
    } // TelescopeToInstrumentTransformObsoleteEvent
} // App.Variables

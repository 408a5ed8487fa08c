/*
 * Carries a single boolean flag for the UpgradeFirmwareFinished event, built on
 * DeviceEventFromServer, and converts it to and from a binary stream. It reports Func_Id 33 and
 * Func_InterfaceId 50, and ParseBinaryStream sets the inherited Parsed status after reading the
 * flag.
 */
using System;
using System.ComponentModel;

namespace App.Variables
{
    using System.IO;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    /// <summary>
    /// Obsolete with no arguments causes a build warning, not an error, wherever this type is used.
    /// </summary>
    [System.Obsolete()]
    [DeviceEventAttribute()]
    internal class UpgradeFirmwareFinishedEvent : DeviceEventFromServer<UpgradeFirmwareFinishedEvent>
    {
        private Brimeto.Types.TBool flag;
        public const byte EventId = 33;

        public UpgradeFirmwareFinishedEvent()
        {
            // A fresh TBool keeps the flag non-null, so ToBinaryStream works on an event built
            // without arguments.
            this.flag = new Brimeto.Types.TBool();
        }

        public UpgradeFirmwareFinishedEvent(Brimeto.Types.TBool flag)
        {
            this.flag = flag;
        }

        public Brimeto.Types.TBool Flag
        {
            get
            {
                return this.flag;
            }
            set
            {
                this.flag = value;
            }
        }

        public override byte Func_Id
        {
            get
            {
                return 33;
            }
        }

        [DefaultValueAttribute(false)]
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
                return "UpgradeFirmwareFinished";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 50;
            }
        }

        /// <summary>
        /// The payload is the flag's own encoding and nothing else.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                ((Brimeto.Types.Devices.DeviceValueType)(this.flag)).ToBinaryStream(writer);
            }
            catch (System.Exception ex)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Reads the one field ToBinaryStream writes; on failure the catch sets status 3
                // and rethrows.
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TBool>(reader, out this.flag);
                base.Parsed = ((Brimeto.Types.ParsedStatus)(1));
            }
            catch (System.Exception ex)
            {
                base.Parsed = ((Brimeto.Types.ParsedStatus)(3));
                throw;
            }
        }
    }
}

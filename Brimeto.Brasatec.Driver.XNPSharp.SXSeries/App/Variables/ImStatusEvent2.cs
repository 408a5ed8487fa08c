/*
 * Describes the ImStatus event, id 17 on interface 14, which carries an ImStatus state, a TS16 and
 * a TU16 value, and turns it into bytes. The default constructor gives each field its starting
 * value, and the second constructor takes all three. The properties read and replace the fields
 * freely. ToBinaryStream writes state, signedValue and value in that order, sending the state
 * through the CalrivoSerializeRoot enum writer.
 */
namespace App.Variables
{
    using System;

    [Brimeto.Types.DeviceEventAttribute]
    internal class ImStatusEvent2 : Brimeto.Types.Devices.DeviceEventFromServer<ImStatusEvent2>
    {
        private ImStatus state;
        private Brimeto.Types.TS16 signedValue;
        private Brimeto.Types.TU16 value;
        /// <summary>
        /// Func_Id below returns the same 17, so a change to one must be made to the other.
        /// </summary>
        public const byte EventId = 17;

        public ImStatusEvent2()
        {
            this.state = ImStatus.a;
            this.signedValue = new Brimeto.Types.TS16();
            this.value = new Brimeto.Types.TU16();
        }

        public ImStatusEvent2(ImStatus state, Brimeto.Types.TS16 signedValue, Brimeto.Types.TU16 value)
        {
            this.state = state;
            this.signedValue = signedValue;
            this.value = value;
        }

        public ImStatus State
        {
            get
            {
                return this.state;
            }

            set
            {
                this.state = value;
            }
        }

        public Brimeto.Types.TS16 SignedValue
        {
            get
            {
                return this.signedValue;
            }

            set
            {
                this.signedValue = value;
            }
        }

        public Brimeto.Types.TU16 Value
        {
            get
            {
                return this.value;
            }

            set
            {
                this.value = value;
            }
        }

        public override byte Func_Id
        {
            get
            {
                return 17;
            }
        }

        /// <summary>
        /// Reports the event as not internal, which matches the DefaultValue attribute placed on
        /// it.
        /// </summary>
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
                return "ImStatus";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 14;
            }
        }

        /// <summary>
        /// The order state, signedValue, value is the layout on the stream. Any exception is
        /// rethrown unchanged to the caller, even when earlier fields have already been written.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum<ImStatus>(this.state, writer);
                this.signedValue.ToBinaryStream(writer);
                this.value.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }
    }
}

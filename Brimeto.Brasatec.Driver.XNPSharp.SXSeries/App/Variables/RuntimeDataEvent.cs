/*
 * Holds one event message made of fourteen fields: thirteen TU32 values, plus one TD32 in the
 * twelfth position. The default constructor gives every field a fresh instance, and the other
 * constructor takes all fourteen in field order. ToBinaryStream writes the fields one after
 * another, and ParseBinaryStream reads them back in that same order. ParseBinaryStream sets the
 * inherited Parsed status to PARSED_OK after the last read, or to PARSED_ERROR if any read throws.
 * Func_Id, Func_Name, Func_InterfaceId and IsInternal are fixed overrides of the base type's
 * members.
 */
namespace App.Variables
{
    /// <summary>
    /// The DeviceEvent attribute and the DeviceEventFromServer base tie this class into the
    /// framework's event types, and the Parsed property set below is inherited from that base.
    /// </summary>
    [global::Brimeto.Types.DeviceEvent()]
    class RuntimeDataEvent : global::Brimeto.Types.Devices.DeviceEventFromServer<RuntimeDataEvent>
    {
        #region fields
        /// <summary>
        /// These fields are declared in the order the two stream methods handle them, but the wire
        /// layout comes from those method bodies, not from this list. A new field needs a line at
        /// the same position in ToBinaryStream, in ParseBinaryStream and in the full constructor.
        /// </summary>
        private global::Brimeto.Types.TU32 mReading1;
        private global::Brimeto.Types.TU32 mReading2;
        private global::Brimeto.Types.TU32 mReading3;
        private global::Brimeto.Types.TU32 mReading4;
        private global::Brimeto.Types.TU32 mReading5;
        private global::Brimeto.Types.TU32 mReading6;
        private global::Brimeto.Types.TU32 mReading7;
        private global::Brimeto.Types.TU32 mReading8;
        private global::Brimeto.Types.TU32 mReading9;
        private global::Brimeto.Types.TU32 mReading10;
        private global::Brimeto.Types.TU32 mReading11;
        /// <summary>
        /// This is the one field that uses TD32 where all the others use TU32. It sits twelfth in
        /// the constructor parameters, in the writes and in the reads, and its write and UnPack
        /// lines must keep the same type.
        /// </summary>
        private global::Brimeto.Types.TD32 mSignedReading;
        private global::Brimeto.Types.TU32 mReading13;
        private global::Brimeto.Types.TU32 mReading14;
        /// <summary>
        /// MessageId and the Func_Id getter are separate literals with the same value, so changing
        /// one needs the same change in the other.
        /// </summary>
        public const byte MessageId = 0x01;
        #endregion fields

        #region constructors

		/// <summary>
		/// Default constructor where internal fields are initialized to their default values.
		/// </summary>
        public RuntimeDataEvent()
            : base()
        {
            // Each field gets its own new instance, so that every field holds a value before any
            // property read or ToBinaryStream call on a freshly built event.
            mReading1 = new global::Brimeto.Types.TU32();
            mReading2 = new global::Brimeto.Types.TU32();
            mReading3 = new global::Brimeto.Types.TU32();
            mReading4 = new global::Brimeto.Types.TU32();
            mReading5 = new global::Brimeto.Types.TU32();
            mReading6 = new global::Brimeto.Types.TU32();
            mReading7 = new global::Brimeto.Types.TU32();
            mReading8 = new global::Brimeto.Types.TU32();
            mReading9 = new global::Brimeto.Types.TU32();
            mReading10 = new global::Brimeto.Types.TU32();
            mReading11 = new global::Brimeto.Types.TU32();
            mSignedReading = new global::Brimeto.Types.TD32();
            mReading13 = new global::Brimeto.Types.TU32();
            mReading14 = new global::Brimeto.Types.TU32();
        }
		/// <summary>
		/// Constructor for class with matching number of fields.
		/// </summary>
		/// <param name="Reading1">Reading1</param>
		/// <param name="Reading2">Reading2</param>
		/// <param name="Reading3">Reading3</param>
		/// <param name="Reading4">Reading4</param>
		/// <param name="Reading5">Reading5</param>
		/// <param name="Reading6">Reading6</param>
		/// <param name="Reading7">Reading7</param>
		/// <param name="Reading8">Reading8</param>
		/// <param name="Reading9">Reading9</param>
		/// <param name="Reading10">Reading10</param>
		/// <param name="Reading11">Reading11</param>
		/// <param name="SignedReading">SignedReading</param>
		/// <param name="Reading13">Reading13</param>
		/// <param name="Reading14">Reading14</param>
        public RuntimeDataEvent(global::Brimeto.Types.TU32 Reading1, global::Brimeto.Types.TU32 Reading2, global::Brimeto.Types.TU32 Reading3, global::Brimeto.Types.TU32 Reading4, global::Brimeto.Types.TU32 Reading5, global::Brimeto.Types.TU32 Reading6, global::Brimeto.Types.TU32 Reading7, global::Brimeto.Types.TU32 Reading8, global::Brimeto.Types.TU32 Reading9, global::Brimeto.Types.TU32 Reading10, global::Brimeto.Types.TU32 Reading11, global::Brimeto.Types.TD32 SignedReading, global::Brimeto.Types.TU32 Reading13, global::Brimeto.Types.TU32 Reading14)
            : base()
        {
            // Arguments are assigned to the fields directly, without checks. Positional callers
            // must pass SignedReading as the twelfth argument to keep it in its slot.
            this.mReading1 = Reading1;
            this.mReading2 = Reading2;
            this.mReading3 = Reading3;
            this.mReading4 = Reading4;
            this.mReading5 = Reading5;
            this.mReading6 = Reading6;
            this.mReading7 = Reading7;
            this.mReading8 = Reading8;
            this.mReading9 = Reading9;
            this.mReading10 = Reading10;
            this.mReading11 = Reading11;
            this.mSignedReading = SignedReading;
            this.mReading13 = Reading13;
            this.mReading14 = Reading14;
        }
        #endregion constructors

        #region properties
		/// <summary>
		/// Get or set the Reading1 content.
		/// </summary>
        public global::Brimeto.Types.TU32 Reading1
        {
            // The setters here and below replace the stored field directly, and the value last set
            // is what the next ToBinaryStream writes.
            get
            {
                return this.mReading1;
            }
            set
            {
                this.mReading1 = value;
            }
        }
		/// <summary>
		/// Get or set the Reading2 content.
		/// </summary>
        public global::Brimeto.Types.TU32 Reading2
        {
            get
            {
                return this.mReading2;
            }
            set
            {
                this.mReading2 = value;
            }
        }
		/// <summary>
		/// Get or set the Reading3 content.
		/// </summary>
        public global::Brimeto.Types.TU32 Reading3
        {
            get
            {
                return this.mReading3;
            }
            set
            {
                this.mReading3 = value;
            }
        }
		/// <summary>
		/// Get or set the Reading4 content.
		/// </summary>
        public global::Brimeto.Types.TU32 Reading4
        {
            get
            {
                return this.mReading4;
            }
            set
            {
                this.mReading4 = value;
            }
        }
		/// <summary>
		/// Get or set the Reading5 content.
		/// </summary>
        public global::Brimeto.Types.TU32 Reading5
        {
            get
            {
                return this.mReading5;
            }
            set
            {
                this.mReading5 = value;
            }
        }
		/// <summary>
		/// Get or set the Reading6 content.
		/// </summary>
        public global::Brimeto.Types.TU32 Reading6
        {
            get
            {
                return this.mReading6;
            }
            set
            {
                this.mReading6 = value;
            }
        }
		/// <summary>
		/// Get or set the Reading7 content.
		/// </summary>
        public global::Brimeto.Types.TU32 Reading7
        {
            get
            {
                return this.mReading7;
            }
            set
            {
                this.mReading7 = value;
            }
        }
		/// <summary>
		/// Get or set the Reading8 content.
		/// </summary>
        public global::Brimeto.Types.TU32 Reading8
        {
            get
            {
                return this.mReading8;
            }
            set
            {
                this.mReading8 = value;
            }
        }
		/// <summary>
		/// Get or set the Reading9 content.
		/// </summary>
        public global::Brimeto.Types.TU32 Reading9
        {
            get
            {
                return this.mReading9;
            }
            set
            {
                this.mReading9 = value;
            }
        }
		/// <summary>
		/// Get or set the Reading10 content.
		/// </summary>
        public global::Brimeto.Types.TU32 Reading10
        {
            get
            {
                return this.mReading10;
            }
            set
            {
                this.mReading10 = value;
            }
        }
		/// <summary>
		/// Get or set the Reading11 content.
		/// </summary>
        public global::Brimeto.Types.TU32 Reading11
        {
            get
            {
                return this.mReading11;
            }
            set
            {
                this.mReading11 = value;
            }
        }
		/// <summary>
		/// Get or set the SignedReading content.
		/// </summary>
        public global::Brimeto.Types.TD32 SignedReading
        {
            get
            {
                return this.mSignedReading;
            }
            set
            {
                this.mSignedReading = value;
            }
        }
		/// <summary>
		/// Get or set the Reading13 content.
		/// </summary>
        public global::Brimeto.Types.TU32 Reading13
        {
            get
            {
                return this.mReading13;
            }
            set
            {
                this.mReading13 = value;
            }
        }
		/// <summary>
		/// Get or set the Reading14 content.
		/// </summary>
        public global::Brimeto.Types.TU32 Reading14
        {
            get
            {
                return this.mReading14;
            }
            set
            {
                this.mReading14 = value;
            }
        }

        /// <summary>
        /// Returns the same value as the MessageId constant declared above.
        /// </summary>
        public override byte Func_Id
        {
            get
            {
                return 0x01;
            }
        }

        /// <summary>
        /// The DefaultValue attribute only annotates the property for System.ComponentModel
        /// consumers; the getter returns false whatever the attribute says.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The name returned here matches the class name.
        /// </summary>
        public override string Func_Name
        {
            get
            {
                return "RuntimeDataEvent";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 0x13;
            }
        }
        #endregion properties

        #region methods

		/// <summary>
		/// Encode an instance of this class to binary stream.
		/// </summary>
		/// <param name="writer">the destination to encode to</param>
        public override void ToBinaryStream(global::System.IO.BinaryWriter writer)
        {
            // The bare throw rethrows the original exception with its stack trace, so a failure in
            // any field's encoder reaches the caller unchanged. Bytes already handed to the writer
            // for earlier fields are not taken back.
            try
            {
                // The write order is Reading1 to Reading11, then SignedReading, then Reading13 and
                // Reading14. This method adds no tags or separators of its own, so
                // ParseBinaryStream can decode the data only by reading in exactly this sequence.
                this.mReading1.ToBinaryStream(writer);
                this.mReading2.ToBinaryStream(writer);
                this.mReading3.ToBinaryStream(writer);
                this.mReading4.ToBinaryStream(writer);
                this.mReading5.ToBinaryStream(writer);
                this.mReading6.ToBinaryStream(writer);
                this.mReading7.ToBinaryStream(writer);
                this.mReading8.ToBinaryStream(writer);
                this.mReading9.ToBinaryStream(writer);
                this.mReading10.ToBinaryStream(writer);
                this.mReading11.ToBinaryStream(writer);
                // The twelfth value goes through the TD32 encoder, which matches the TD32 UnPack
                // on the read side.
                this.mSignedReading.ToBinaryStream(writer);
                this.mReading13.ToBinaryStream(writer);
                this.mReading14.ToBinaryStream(writer);
            }
            catch (global::System.Exception ex)
            {
                throw;
            }
        }

		/// <summary>
		/// Decode an instance of this class from the specified binary stream.
		/// </summary>
		/// <param name="reader">the destination to decode from</param>
		/// <param name="count">The size of the parameter decoded from the binary stream</param>
        public override void ParseBinaryStream(global::System.IO.BinaryReader reader, int count)
        {
            try
            {
		// Each UnPack call reads the next value from the reader and stores it in the field through
		// the out argument, replacing the instance the constructor made. If a call throws, the
		// fields decoded before it keep their new values and the later ones keep their old ones.
		global::Brimeto.Types.Globals.UnPack<global::Brimeto.Types.TU32>(reader, out this.mReading1);
		global::Brimeto.Types.Globals.UnPack<global::Brimeto.Types.TU32>(reader, out this.mReading2);
		global::Brimeto.Types.Globals.UnPack<global::Brimeto.Types.TU32>(reader, out this.mReading3);
		global::Brimeto.Types.Globals.UnPack<global::Brimeto.Types.TU32>(reader, out this.mReading4);
		global::Brimeto.Types.Globals.UnPack<global::Brimeto.Types.TU32>(reader, out this.mReading5);
		global::Brimeto.Types.Globals.UnPack<global::Brimeto.Types.TU32>(reader, out this.mReading6);
		global::Brimeto.Types.Globals.UnPack<global::Brimeto.Types.TU32>(reader, out this.mReading7);
		global::Brimeto.Types.Globals.UnPack<global::Brimeto.Types.TU32>(reader, out this.mReading8);
		global::Brimeto.Types.Globals.UnPack<global::Brimeto.Types.TU32>(reader, out this.mReading9);
		global::Brimeto.Types.Globals.UnPack<global::Brimeto.Types.TU32>(reader, out this.mReading10);
		global::Brimeto.Types.Globals.UnPack<global::Brimeto.Types.TU32>(reader, out this.mReading11);
		// The generic argument here has to stay TD32 so that it matches both the field type and
		// the encoder used in ToBinaryStream.
		global::Brimeto.Types.Globals.UnPack<global::Brimeto.Types.TD32>(reader, out this.mSignedReading);
		global::Brimeto.Types.Globals.UnPack<global::Brimeto.Types.TU32>(reader, out this.mReading13);
		global::Brimeto.Types.Globals.UnPack<global::Brimeto.Types.TU32>(reader, out this.mReading14);
                // Parsed becomes PARSED_OK only after all fourteen reads have returned.
                this.Parsed = global::Brimeto.Types.ParsedStatus.PARSED_OK;
            }
            catch (global::System.Exception ex)
            {
                // The status is set before the rethrow, so a caller that catches the exception can
                // still see PARSED_ERROR on this object.
                this.Parsed = global::Brimeto.Types.ParsedStatus.PARSED_ERROR;
                throw;
            }
        }

        #endregion methods
    }
}

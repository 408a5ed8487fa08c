namespace App.Variables
{
    /// <summary>
    /// Device variable 0x0402 in category 0x0001 on interface 0x04, holding a SextetValue64.
    /// </summary>
    [global::Brimeto.Types.Variable()]
    class SettingsVariable : global::Brimeto.Types.Devices.VariableType
    {
        #region fields
        private global::App.Variables.SextetValue64 mSettings;
        /// <summary>
        /// Must equal the value returned by Variable_Id.
        /// </summary>
        public const ushort VariableId = 0x0402;
        #endregion fields

        #region constructors

		/// <summary>
		/// Default constructor where internal fields are initialized to their default values.
		/// </summary>
        public SettingsVariable()
            : base()
        {
            mSettings = new global::App.Variables.SextetValue64();
        }
		/// <summary>
		/// Constructor for class with matching number of fields.
		/// </summary>
		/// <param name="Settings">Settings</param>
        public SettingsVariable(global::App.Variables.SextetValue64 Settings)
            : base()
        {
            this.mSettings = Settings;
        }
        #endregion constructors

        #region properties
		/// <summary>
		/// Get or set the Settings content.
		/// </summary>
        public global::App.Variables.SextetValue64 Settings
        {
            get
            {
                return this.mSettings;
            }
            set
            {
                this.mSettings = value;
            }
        }

        public override ushort Variable_Id
        {
            get
            {
                return 0x0402;
            }
        }

        public override ushort Category
        {
            get
            {
                return 0x0001;
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 0x04;
            }
        }
        #endregion properties

        #region methods

        #region Equals

        /// <summary>
        /// A constant hash keeps equal instances hashing alike, but every instance shares one hash
        /// bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Determines whether the specified System.Object is equal to the current System.Object.
        /// </summary>
        /// <param name="obj">The System.Object to compare with the current System.Object.</param>
        /// <returns>
        /// true if the specified System.Object is equal to the current System.Object; otherwise, false.
        /// </returns>
        public override bool Equals(object obj)
        {
            // obj2 is only read after the exact-type branch has assigned it.
            global::App.Variables.SettingsVariable obj2;
            if ((obj == null))
            {
                return false;
            }
            // The match must be exact, so instances of derived types are compared by base.Equals.
            if ((null != obj.GetType()) && object.ReferenceEquals(obj.GetType(), typeof(global::App.Variables.SettingsVariable)))
            {
		obj2 = ((global::App.Variables.SettingsVariable)(obj));
            }
            else
            {
                return base.Equals(obj);
            }
            // Compares only the settings payload. This throws if this instance's settings are
            // null.
            return ((object)this.mSettings).Equals((object)obj2.mSettings);
        }

        /// <summary>
        /// Logical equality operator.
        /// </summary>
        /// <returns>True if the contents are equal; otherwise false.</returns>
        public static bool operator ==(global::App.Variables.SettingsVariable a, global::App.Variables.SettingsVariable b)
        {
            // Null equals null, but never equals a non-null instance.
            if ((((object)a) == null))
            {
                if ((((object)b) == null))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            // a cannot be null at this point, so the else branch is never reached.
            if ((((object)a) != null))
            {
                return a.Equals(b);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Logical not-equality operator.
        /// </summary>
        /// <returns>True if the contents are not equal; otherwise false.</returns>
        public static bool operator !=(global::App.Variables.SettingsVariable a, global::App.Variables.SettingsVariable b)
        {
            // Negates == so null handling matches.
            return (!(a == b));
        }
        #endregion

		/// <summary>
		/// Encode an instance of this class to binary stream.
		/// </summary>
		/// <param name="writer">the destination to encode to</param>
        public override void ToBinaryStream(global::System.IO.BinaryWriter writer)
        {
            try
            {
                // Emits only the SextetValue64 bytes.
                this.mSettings.ToBinaryStream(writer);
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
		// Overwrites the field with the unpacked value and does not check count.
		global::Brimeto.Types.Globals.UnPack<global::App.Variables.SextetValue64>(reader, out this.mSettings);
                this.Parsed = global::Brimeto.Types.ParsedStatus.PARSED_OK;
            }
            catch (global::System.Exception ex)
            {
                // Records the failure before rethrowing.
                this.Parsed = global::Brimeto.Types.ParsedStatus.PARSED_ERROR;
                throw;
            }
        }

        #endregion methods
    }
}

namespace App.Variables
{
    /// <summary>
    /// Device variable 0x0401 in category 0x0008 on interface 0x04, holding a DualValue64.
    /// </summary>
    [global::Brimeto.Types.Variable()]
    class CoefficientsVariable : global::Brimeto.Types.Devices.VariableType
    {
        #region fields
        private global::App.Variables.DualValue64 mCoefficients;
        /// <summary>
        /// Must equal the value returned by Variable_Id.
        /// </summary>
        public const ushort VariableId = 0x0401;
        #endregion fields

        #region constructors

		/// <summary>
		/// Default constructor where internal fields are initialized to their default values.
		/// </summary>
        public CoefficientsVariable()
            : base()
        {
            mCoefficients = new global::App.Variables.DualValue64();
        }
		/// <summary>
		/// Constructor for class with matching number of fields.
		/// </summary>
		/// <param name="Coefficients">Coefficients</param>
        public CoefficientsVariable(global::App.Variables.DualValue64 Coefficients)
            : base()
        {
            this.mCoefficients = Coefficients;
        }
        #endregion constructors

        #region properties
		/// <summary>
		/// Get or set the Coefficients content.
		/// </summary>
        public global::App.Variables.DualValue64 Coefficients
        {
            get
            {
                return this.mCoefficients;
            }
            set
            {
                this.mCoefficients = value;
            }
        }

        public override ushort Variable_Id
        {
            get
            {
                return 0x0401;
            }
        }

        public override ushort Category
        {
            get
            {
                return 0x0008;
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
        /// Every instance returns the same hash. That keeps equal instances hashing alike whatever
        /// Equals compares, but all instances land in one bucket of a hash table.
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
            // obj2 is assigned only on the exact-type path. Every other path returns before obj2
            // is used.
            global::App.Variables.CoefficientsVariable obj2;
            if ((obj == null))
            {
                return false;
            }
            // The check requires the exact type, so derived types fall through to base.Equals
            // instead of having their contents compared.
            if ((null != obj.GetType()) && object.ReferenceEquals(obj.GetType(), typeof(global::App.Variables.CoefficientsVariable)))
            {
		obj2 = ((global::App.Variables.CoefficientsVariable)(obj));
            }
            else
            {
                return base.Equals(obj);
            }
            // Equality depends only on the coefficients, by their own Equals. If this field is
            // null, this call throws.
            return ((object)this.mCoefficients).Equals((object)obj2.mCoefficients);
        }

        /// <summary>
        /// Logical equality operator.
        /// </summary>
        /// <returns>True if the contents are equal; otherwise false.</returns>
        public static bool operator ==(global::App.Variables.CoefficientsVariable a, global::App.Variables.CoefficientsVariable b)
        {
            // Two null references compare equal. Null compared with an instance does not.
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
            // a is always non-null here, so the else branch is never taken.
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
        public static bool operator !=(global::App.Variables.CoefficientsVariable a, global::App.Variables.CoefficientsVariable b)
        {
            // Defined as the negation of ==, so both operators handle null the same way.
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
                // Writes only the DualValue64, with no variable id or length prefix.
                this.mCoefficients.ToBinaryStream(writer);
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
		// Replaces the field with the unpacked value and ignores count.
		global::Brimeto.Types.Globals.UnPack<global::App.Variables.DualValue64>(reader, out this.mCoefficients);
                this.Parsed = global::Brimeto.Types.ParsedStatus.PARSED_OK;
            }
            catch (global::System.Exception ex)
            {
                // Marks the variable as not parsed before rethrowing.
                this.Parsed = global::Brimeto.Types.ParsedStatus.PARSED_ERROR;
                throw;
            }
        }

        #endregion methods
    }
}

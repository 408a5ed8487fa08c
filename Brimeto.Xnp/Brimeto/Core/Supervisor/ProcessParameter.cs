namespace Brimeto.Core.Supervisor
{
	using System;
	using System.IO;
	using Brimeto.Types;
	using Brimeto.Types.Devices;
    /// <summary>
    /// ProcessParameter.  
    /// </summary>
    [Data]
	internal class ProcessParameter : DeviceValueType
	{
		/// <summary>
		/// Name and value are written in this order, and the reader expects the same order.
		/// </summary>
		private TStringA name;
		private TStringA value;

		/// <summary>
		/// Fixed type id for this record on the wire; it must stay unique among the supervisor
		/// records.
		/// </summary>
		public const UInt16 TypeId = 0xff07;

		/// <summary>
		/// Initializes a new instance of the <see cref="ProcessParameter"/> class.
		/// Needed for called in custom serialize.
		/// </summary>
		public ProcessParameter()
		{
			// Both strings start non-null so Equals and serialization work on a fresh instance.
			this.name = new TStringA();
			this.value = new TStringA();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ProcessParameter"/> class.
		/// Needed for called in custom serialize.
		/// </summary>
        /// <param name="name">The name.</param>
        /// <param name="value">The value.</param>
		public ProcessParameter(TStringA name, TStringA value)
		{
			// Arguments are stored as passed; nulls are not replaced with defaults.
			this.name = name;
			this.value = value;
		}

		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		/// <value>The name.</value>
		public TStringA Name
		{ 
			get { return this.name; }
			set { this.name = value; }
		}

		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		/// <value>The value.</value>
		public TStringA Value
		{ 
			get { return this.value; }
			set { this.value = value; }
		}

		/// <summary>
		/// Gets the Type_Id of the type.
		/// </summary>
		/// <value>The type_ id.</value>
		public override UInt16 Type_Id { get { return TypeId; } }

		/// <summary>
		/// Serves as a hash function for a particular type. 
		/// </summary>
		/// <returns>A hash code for the current <see cref="T:System.Object"/>.</returns>
		public override int GetHashCode()
		{
			// A constant hash stays valid for the field-wise Equals while the setters can still
			// change fields.
			return 0;
		}

		/// <summary>
		/// Determines whether the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>.
		/// </summary>
		/// <param name="obj">The <see cref="T:System.Object"/> to compare with the current <see cref="T:System.Object"/>.</param>
		/// <returns>
		///   <c>true</c> if the specified <see cref="T:System.Object"/> is equal to the current
		///   <see cref="T:System.Object"/>; otherwise, <c>false</c>.
		/// </returns>
		public override bool Equals(Object obj)
		{
			if(obj == null)
			{
				return false;
			}
			Boolean type_is_equal = (obj.GetType() == typeof(ProcessParameter));
			if(type_is_equal == false)
			{
				// Any other runtime type, including a subclass, is compared by the base type
				// rather than field by field.
				return base.Equals(obj);
			}
			ProcessParameter other = (ProcessParameter)obj;
			if(name.Equals(other.name) == false) { return false;}
			// Two parameters are equal only if both name and value match.
			if(value.Equals(other.value) == false) { return false;}

			return true;
		}

		/// <summary>
		/// Implements a custom equivalence of this type.
		/// </summary>
		/// <param name="a">A.</param>
		/// <param name="b">The b.</param>
		/// <returns>The result.</returns>
		public static bool operator==(ProcessParameter a, ProcessParameter b)
		{
			if(Object.ReferenceEquals(a, null)== true && Object.ReferenceEquals(b, null)==true)
			{
				return true;
			}
			else if(Object.ReferenceEquals(a, null)== true)
			{
				return false;
			}
			return a.Equals(b);
		}

		/// <summary>
		/// Implements a custom equivalence of this type.
		/// </summary>
		/// <param name="a">A.</param>
		/// <param name="b">The b.</param>
		/// <returns>The result.</returns>
		public static bool operator!=(ProcessParameter a, ProcessParameter b)
		{
			return !(a == b);
		}

		/// <summary>
		/// Serialize the object into a binary buffer.
		/// </summary>
		/// <param name="writer">The writer.</param>
		public override void ToBinaryStream( BinaryWriter writer )
		{
			try
			{
				// Name goes first, then value; ParseBinaryStream must read in the same order.
				name.ToBinaryStream(writer);
				value.ToBinaryStream(writer);
			}
			catch(Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Xdr read operation. Accepts a raw stream and buffer size (not used), parses a serialized call back out of it, and populates the CalrivoSerializeRoot object
		/// </summary>
		/// <param name="reader">The reader.</param>
		/// <param name="count">The count.</param>
		public override void ParseBinaryStream( BinaryReader reader, int count )
		{
			try
			{
				// The count argument is not used; each string reads its own length from the
				// stream.
				Globals.UnPack( reader, out name);
				Globals.UnPack( reader, out value);
				Parsed = ParsedStatus.Complete;
			}
			catch(Exception)
			{
				// On failure the status is set before rethrowing, so callers can inspect Parsed
				// after catching.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
}

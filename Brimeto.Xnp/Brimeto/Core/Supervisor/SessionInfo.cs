namespace Brimeto.Core.Supervisor
{
	using System;
	using System.IO;
	using Brimeto.Types;
	using Brimeto.Types.Devices;
    /// <summary>
    /// SessionInfo.  
    /// 
    /// </summary>
    [Data]
	internal class SessionInfo : DeviceValueType
	{
		/// <summary>
		/// Field order here matches the order written by ToBinaryStream and read by
		/// ParseBinaryStream; the wire layout depends on that order, not on declaration order.
		/// </summary>
		private TU32 sessionId;
		private TStringA description;
		private TArray<SessionClient> sessionClients;

		/// <summary>
		/// Fixed type id sent with this record; it must stay distinct from the other supervisor
		/// records (0xff01, 0xff06, 0xff07) and unchanged for existing peers.
		/// </summary>
		public const UInt16 TypeId = 0xff04;

		/// <summary>
		/// Initializes a new instance of the <see cref="SessionInfo"/> class.
		/// Needed for called in custom serialize.
		/// </summary>
		public SessionInfo()
		{
			// The parameterless constructor gives every field a non-null default so Equals and
			// ToBinaryStream can run before any parse.
			this.sessionId = new TU32();
			this.description = new TStringA();
			this.sessionClients = new TArray<SessionClient>();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SessionInfo"/> class.
		/// Needed for called in custom serialize.
		/// </summary>
        /// <param name="sessionId">The session id.</param>
        /// <param name="description">The description.</param>
        /// <param name="sessionClients">The session clients.</param>
		public SessionInfo(TU32 sessionId, TStringA description, TArray<SessionClient> sessionClients)
		{
			// The given instances are stored as passed; a null argument makes Equals and
			// ToBinaryStream throw later.
			this.sessionId = sessionId;
			this.description = description;
			this.sessionClients = sessionClients;
		}

		/// <summary>
		/// Gets or sets the session id.
		/// </summary>
		/// <value>The session id.</value>
		public TU32 SessionId
		{ 
			get { return this.sessionId; }
			set { this.sessionId = value; }
		}

		/// <summary>
		/// Gets or sets the description.
		/// </summary>
		/// <value>The description.</value>
		public TStringA Description
		{ 
			get { return this.description; }
			set { this.description = value; }
		}

		/// <summary>
		/// Gets or sets the session clients.
		/// </summary>
		/// <value>The session clients.</value>
		public SessionClient[] SessionClients
		{ 
			// Converts between the wire array type and a plain array on every access; edits to the
			// returned array are reflected here only if the conversion shares storage, so assign
			// it back to be sure.
			get { return (SessionClient[])this.sessionClients; }
			set { this.sessionClients = (TArray<SessionClient>)value; }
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
			// Every instance hashes to the same bucket, which stays consistent with the field-wise
			// Equals even though the fields are mutable, at the cost of linear lookups in hashed
			// collections.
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
			// Only an exact type match compares fields; a subclass or other type falls back to the
			// base comparison.
			Boolean type_is_equal = (obj.GetType() == typeof(SessionInfo));
			if(type_is_equal == false)
			{
				return base.Equals(obj);
			}
			SessionInfo other = (SessionInfo)obj;
			if(sessionId.Equals(other.sessionId) == false) { return false;}
			if(description.Equals(other.description) == false) { return false;}
			// Client lists compare through the array type's own Equals, so order and element
			// equality follow its rules.
			if(sessionClients.Equals(other.sessionClients) == false) { return false;}

			return true;
		}

		/// <summary>
		/// Implements a custom equivalence of this type.
		/// </summary>
		/// <param name="a">A.</param>
		/// <param name="b">The b.</param>
		/// <returns>The result.</returns>
		public static bool operator==(SessionInfo a, SessionInfo b)
		{
			// Two null references are equal; a null left side against a non-null right is not, and
			// a non-null left side defers to Equals, which returns false for null.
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
		public static bool operator!=(SessionInfo a, SessionInfo b)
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
				// Write order must match the UnPack order in ParseBinaryStream: id, description,
				// clients.
				sessionId.ToBinaryStream(writer);
				description.ToBinaryStream(writer);
				sessionClients.ToBinaryStream(writer);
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
				// The count argument is ignored; each field reads its own length from the stream.
				Globals.UnPack( reader, out sessionId);
				Globals.UnPack( reader, out description);
				Globals.UnPack( reader, out sessionClients);
				// Complete is set only after all three fields have been read.
				Parsed = ParsedStatus.Complete;
			}
			catch(Exception)
			{
				// A failed read marks the record Failed and rethrows; fields already unpacked keep
				// their new values, so the object may be partly overwritten.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
}

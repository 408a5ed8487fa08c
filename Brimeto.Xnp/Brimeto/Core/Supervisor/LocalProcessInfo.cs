namespace Brimeto.Core.Supervisor
{
	using System;
	using System.IO;
	using Brimeto.Types;
	using Brimeto.Types.Devices;
    /// <summary>
    /// LocalProcessInfo.  
    /// 
    /// </summary>
    [Data]
	internal class LocalProcessInfo : DeviceValueType
	{
		/// <summary>
		/// The seven fields are written and read in this declaration order; the fail action is the
		/// only one that is not a wire type.
		/// </summary>
		private TBool enabled;
		private TU8 deviceType;
		private TStringA path;
		private TArray<ProcessParameter> parameters;
		/// <summary>
		/// Unlike the other fields, the fail action is a plain enum and is serialized through the
		/// enum helpers.
		/// </summary>
		private ProcessFailAct failAction;
		private TArray<ProcessParameter> alternativeParameters;
		private TU32 hubChain;

		/// <summary>
		/// Fixed type id for this record on the wire; it must stay unique among the supervisor
		/// records.
		/// </summary>
		public const UInt16 TypeId = 0xff06;

		/// <summary>
		/// Initializes a new instance of the <see cref="LocalProcessInfo"/> class.
		/// Needed for called in custom serialize.
		/// </summary>
		public LocalProcessInfo()
		{
			this.enabled = new TBool();
			this.deviceType = new TU8();
			this.path = new TStringA();
			this.parameters = new TArray<ProcessParameter>();
			// Defaults to Nothing, so a fresh instance carries no fail action until one is set or
			// parsed.
			this.failAction = ProcessFailAct.Nothing;
			this.alternativeParameters = new TArray<ProcessParameter>();
			this.hubChain = new TU32();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="LocalProcessInfo"/> class.
		/// Needed for called in custom serialize.
		/// </summary>
        /// <param name="enabled">The enabled.</param>
        /// <param name="deviceType">Type of the device.</param>
        /// <param name="path">The path.</param>
        /// <param name="parameters">The parameters.</param>
        /// <param name="failAction">The fail action.</param>
        /// <param name="alternativeParameters">The alternative parameters.</param>
        /// <param name="hubChain">The hub chain.</param>
		public LocalProcessInfo(TBool enabled, TU8 deviceType, TStringA path, TArray<ProcessParameter> parameters, ProcessFailAct failAction, TArray<ProcessParameter> alternativeParameters, TU32 hubChain)
		{
			// Arguments are stored as passed; a null wire field makes Equals or ToBinaryStream
			// throw later.
			this.enabled = enabled;
			this.deviceType = deviceType;
			this.path = path;
			this.parameters = parameters;
			this.failAction = failAction;
			this.alternativeParameters = alternativeParameters;
			this.hubChain = hubChain;
		}

		/// <summary>
		/// Gets or sets the enabled.
		/// </summary>
		/// <value>The enabled.</value>
		public TBool Enabled
		{ 
			get { return this.enabled; }
			set { this.enabled = value; }
		}

		/// <summary>
		/// Gets or sets the device type.
		/// </summary>
		/// <value>The type of the device.</value>
		public TU8 DeviceType
		{ 
			get { return this.deviceType; }
			set { this.deviceType = value; }
		}

		/// <summary>
		/// Gets or sets the path.
		/// </summary>
		/// <value>The path.</value>
		public TStringA Path
		{ 
			get { return this.path; }
			set { this.path = value; }
		}

		/// <summary>
		/// Gets or sets the parameters.
		/// </summary>
		/// <value>The parameters.</value>
		public ProcessParameter[] Parameters
		{ 
			// Converts from the wire array on each get; assign the array back to be sure edits are
			// stored.
			get { return (ProcessParameter[])this.parameters; }
			set { this.parameters = (TArray<ProcessParameter>)value; }
		}

		/// <summary>
		/// Gets or sets the fail action.
		/// </summary>
		/// <value>The fail action.</value>
		public ProcessFailAct FailAction
		{ 
			get { return this.failAction; }
			set { this.failAction = value; }
		}

		/// <summary>
		/// Gets or sets the alternative parameters.
		/// </summary>
		/// <value>The alternative parameters.</value>
		public ProcessParameter[] AlternativeParameters
		{ 
			get { return (ProcessParameter[])this.alternativeParameters; }
			set { this.alternativeParameters = (TArray<ProcessParameter>)value; }
		}

		/// <summary>
		/// Gets or sets the hub chain.
		/// </summary>
		/// <value>The hub chain.</value>
		public TU32 HubChain
		{ 
			get { return this.hubChain; }
			set { this.hubChain = value; }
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
			// A constant hash keeps hashing consistent with the field-wise Equals over mutable
			// fields.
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
			Boolean type_is_equal = (obj.GetType() == typeof(LocalProcessInfo));
			if(type_is_equal == false)
			{
				// Non-exact types defer to the base comparison instead of the field comparison
				// below.
				return base.Equals(obj);
			}
			LocalProcessInfo other = (LocalProcessInfo)obj;
			if(enabled.Equals(other.enabled) == false) { return false;}
			if(deviceType.Equals(other.deviceType) == false) { return false;}
			if(path.Equals(other.path) == false) { return false;}
			if(parameters.Equals(other.parameters) == false) { return false;}
			// The enum is compared by value, so two records with the same fail action match.
			if(failAction.Equals(other.failAction) == false) { return false;}
			if(alternativeParameters.Equals(other.alternativeParameters) == false) { return false;}
			if(hubChain.Equals(other.hubChain) == false) { return false;}

			return true;
		}

		/// <summary>
		/// Implements a custom equivalence of this type.
		/// </summary>
		/// <param name="a">A.</param>
		/// <param name="b">The b.</param>
		/// <returns>The result.</returns>
		public static bool operator==(LocalProcessInfo a, LocalProcessInfo b)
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
		public static bool operator!=(LocalProcessInfo a, LocalProcessInfo b)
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
				enabled.ToBinaryStream(writer);
				deviceType.ToBinaryStream(writer);
				path.ToBinaryStream(writer);
				parameters.ToBinaryStream(writer);
				// The fail action sits between the parameter list and the alternative list; moving
				// it changes the wire layout.
				CalrivoSerializeRoot.WriteEnum<ProcessFailAct>( (ProcessFailAct) failAction, writer );
				alternativeParameters.ToBinaryStream(writer);
				hubChain.ToBinaryStream(writer);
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
				// The count argument is ignored, and the order must mirror ToBinaryStream exactly.
				Globals.UnPack( reader, out enabled);
				Globals.UnPack( reader, out deviceType);
				Globals.UnPack( reader, out path);
				Globals.UnPack( reader, out parameters);
				// The enum is read by the matching helper, and its position must match where it
				// was written.
				failAction = (ProcessFailAct)CalrivoSerializeRoot.ReadEnum<ProcessFailAct>(reader);
				Globals.UnPack( reader, out alternativeParameters);
				Globals.UnPack( reader, out hubChain);
				Parsed = ParsedStatus.Complete;
			}
			catch(Exception)
			{
				// The record is marked Failed and the exception rethrown; fields read before the
				// failure keep their new values.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
}

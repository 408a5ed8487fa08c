namespace Brimeto.Core.SupervisorDiagnostic
{
    /// <summary>
    /// Reply to function 5; Id and Func_Id match the request so the two can be paired.
    /// </summary>
    [Brimeto.Types.Response]
    internal class VerifyCapabilitiesWithOWire_Response : Brimeto.Types.Devices.DeviceResponse<Brimeto.Core.SupervisorDiagnostic.VerifyCapabilitiesWithOWire_Response>
    {
            #region Data Members
            /// <summary>
            /// Both lists start empty, so a message built with the default constructor serializes
            /// as two empty arrays.
            /// </summary>
            Brimeto.Types.TArray<MissingInfo> missingCapabilities_ = new Brimeto.Types.TArray<MissingInfo>();
			Brimeto.Types.TArray<MissingInfo> missingOwires_ = new Brimeto.Types.TArray<MissingInfo>();
            #endregion 

            #region Constructors 
            public VerifyCapabilitiesWithOWire_Response()
            {}

            public VerifyCapabilitiesWithOWire_Response(Brimeto.Types.TArray<MissingInfo> missingCapabilities,Brimeto.Types.TArray<MissingInfo> missingOwires)
            {
                // The arrays are kept by reference and are not copied.
                missingCapabilities_ = missingCapabilities;missingOwires_ = missingOwires;
			}
            #endregion

            #region properties
            /// <summary>
            /// Unique id that identifies this function
            /// </summary>
            public const byte Id = (byte)5;

            public MissingInfo[] MissingCapabilities
            {
              // Hands back a plain array view of the field and converts a plain array back to the
              // field type on set.
              get { return (MissingInfo[])this.missingCapabilities_; }
              set { this.missingCapabilities_ = (Brimeto.Types.TArray<MissingInfo>)value;}
            }
            public MissingInfo[] MissingOwires
            {
              get { return (MissingInfo[])this.missingOwires_; }
              set { this.missingOwires_ = (Brimeto.Types.TArray<MissingInfo>)value;}
            }
            /// <summary>
            /// Indicator for whether this function is "internal only"
            /// </summary>
            [System.ComponentModel.DefaultValue(false)]
            public override bool IsInternal
            {
                get { return false; }
            }

            /// <summary>
            /// Unique id that identifies this function
            /// </summary>
            public override  byte Func_Id
            {
                 get{return 5;}
            }
            
            /// <summary>
            /// Func_Name to be assigned and supplied to implementor of Func_Name
            /// </summary>
            public override string Func_Name
            {
               get { return "VerifyCapabilitiesWithOWire";}
            }
            
            /// <summary>
            /// Func_InterfaceId to be assigned to this function.  
            /// </summary>
            public override byte Func_InterfaceId
            {
                get{ return 254;}
            }
            
            /// <summary>
            /// Default TimeOut
            /// </summary>
            public override Brimeto.Types.TU16 DefaultTimeOut
            {
                get{return 20;}
            }
            #endregion

            #region FunctionMethods
            /// <summary>
            /// Serialize this packet to a binary stream
            /// </summary>
            /// <param name="writer">The binary writer associated with the stream</param>
            public override void ToBinaryStream(System.IO.BinaryWriter writer)
            {
                try
                {
			// The wire order is missing capabilities first, then missing one-wires, and the parser
			// must follow it.
			missingCapabilities_.ToBinaryStream(writer);
		missingOwires_.ToBinaryStream(writer);

                }
                catch (System.Exception )
                {   throw;  }
            }


            /// <summary>
            /// Construct a command object given an incoming binary data stream
            /// and the number of bytes to process
            /// </summary>
            /// <param name="reader">Binary reader for incoming stream</param>
            /// <param name="count">count of "length" of bytes received in binary stream.</param>
            public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
            {
                try
                {
			// Both fields have the same element type, so reading them in swapped order would not
			// raise an error and would silently mix up the two lists.
			Brimeto.Types.Globals.UnPack(reader, out missingCapabilities_);
		Brimeto.Types.Globals.UnPack(reader, out missingOwires_);


				// Complete is set only once both arrays have unpacked.
				Parsed = Brimeto.Types.ParsedStatus.Complete;

                }
                catch (System.Exception )
                {
                    // The status is marked Failed before the exception is rethrown.
                    Parsed = Brimeto.Types.ParsedStatus.Failed;
                    throw;
                }
            }
			#endregion
    }
}

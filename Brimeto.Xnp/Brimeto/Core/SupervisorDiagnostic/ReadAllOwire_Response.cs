namespace Brimeto.Core.SupervisorDiagnostic
{
    /// <summary>
    /// Reply to function 4 on interface 254; its payload is a single array of one-wire records and
    /// nothing else.
    /// </summary>
    [Brimeto.Types.Response]
    internal class ReadAllOwire_Response : Brimeto.Types.Devices.DeviceResponse<Brimeto.Core.SupervisorDiagnostic.ReadAllOwire_Response>
    {
            #region Data Members
            Brimeto.Types.TArray<OWireData> oWires_ = new Brimeto.Types.TArray<OWireData>();
            #endregion 

            #region Constructors 
            public ReadAllOwire_Response()
            {}

            public ReadAllOwire_Response(Brimeto.Types.TArray<OWireData> oWires)
            {
                // The passed array is stored as given, so later changes made through it by the
                // caller also show up in this message.
                oWires_ = oWires;
            }
            #endregion

            #region properties
            /// <summary>
            /// Unique id that identifies this function
            /// </summary>
            public const byte Id = (byte)4;

            public OWireData[] OWires
            {
              // The property hands back a plain array and converts it to the field type on set, so
              // callers never see the TArray wrapper.
              get { return (OWireData[])this.oWires_; }
              set { this.oWires_ = (Brimeto.Types.TArray<OWireData>)value;}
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
                 get{return 4;}
            }
            
            /// <summary>
            /// Func_Name to be assigned and supplied to implementor of Func_Name
            /// </summary>
            public override string Func_Name
            {
               get { return "ReadAllOwire";}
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
			// The array writes itself whole, so the read side must unpack exactly one array of the
			// same element type.
			oWires_.ToBinaryStream(writer);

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
			// UnPack replaces the field, so anything stored before parsing is discarded, including
			// an array given to the constructor.
			Brimeto.Types.Globals.UnPack(reader, out oWires_);


				// Complete is set only after every field has unpacked; a failure partway through
				// leaves the fields partly overwritten.
				Parsed = Brimeto.Types.ParsedStatus.Complete;

                }
                catch (System.Exception )
                {
                    // The status is marked Failed before the exception is rethrown, so callers
                    // that catch it can still see the outcome.
                    Parsed = Brimeto.Types.ParsedStatus.Failed;
                    throw;
                }
            }
			#endregion
    }
}

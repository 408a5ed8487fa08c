namespace Brimeto.Core.SupervisorDiagnostic
{
    /// <summary>
    /// Reply to function 7; its payload is a single array of protocol versions.
    /// </summary>
    [Brimeto.Types.Response]
    internal class GetProtocolVersions_Response : Brimeto.Types.Devices.DeviceResponse<Brimeto.Core.SupervisorDiagnostic.GetProtocolVersions_Response>
    {
            #region Data Members
            /// <summary>
            /// The list starts empty, so a default instance serializes an empty array.
            /// </summary>
            Brimeto.Types.TArray<Brimeto.Core.XnpProtocol.ProtocolVersion> versions_ = new Brimeto.Types.TArray<Brimeto.Core.XnpProtocol.ProtocolVersion>();
            #endregion 

            #region Constructors 
            public GetProtocolVersions_Response()
            {}

            public GetProtocolVersions_Response(Brimeto.Types.TArray<Brimeto.Core.XnpProtocol.ProtocolVersion> versions)
            {
                // The array is stored by reference and is not copied.
                versions_ = versions;
            }
            #endregion

            #region properties
            /// <summary>
            /// Unique id that identifies this function
            /// </summary>
            public const byte Id = (byte)7;

            public Brimeto.Core.XnpProtocol.ProtocolVersion[] Versions
            {
              // Converts between a plain array and the TArray field.
              get { return (Brimeto.Core.XnpProtocol.ProtocolVersion[])this.versions_; }
              set { this.versions_ = (Brimeto.Types.TArray<Brimeto.Core.XnpProtocol.ProtocolVersion>)value;}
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
                 get{return 7;}
            }
            
            /// <summary>
            /// Func_Name to be assigned and supplied to implementor of Func_Name
            /// </summary>
            public override string Func_Name
            {
               get { return "GetProtocolVersions";}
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
                get{return 2;}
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
			// The only field, written as one whole array.
			versions_.ToBinaryStream(writer);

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
			// Replaces the field with the unpacked array, discarding any earlier value.
			Brimeto.Types.Globals.UnPack(reader, out versions_);


				// Complete is set only after the array has been read.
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

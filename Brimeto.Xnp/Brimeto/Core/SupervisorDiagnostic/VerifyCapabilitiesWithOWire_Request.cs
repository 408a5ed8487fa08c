namespace Brimeto.Core.SupervisorDiagnostic
{
    /// <summary>
    /// Request for function 5 on interface 254; it carries a string skip list followed by one flag.
    /// </summary>
    [Brimeto.Types.Request]
    internal class VerifyCapabilitiesWithOWire_Request : Brimeto.Types.Devices.DeviceRequest<Brimeto.Core.SupervisorDiagnostic.VerifyCapabilitiesWithOWire_Request>
    {
            #region Data Members
            Brimeto.Types.TArray<Brimeto.Types.TStringA> skipList_ = new Brimeto.Types.TArray<Brimeto.Types.TStringA>();
			Brimeto.Types.TBool isBlacklist_ = new Brimeto.Types.TBool();
            #endregion 

            #region Constructors 
            public VerifyCapabilitiesWithOWire_Request()
            {}

            public VerifyCapabilitiesWithOWire_Request(Brimeto.Types.TArray<Brimeto.Types.TStringA> skipList,Brimeto.Types.TBool isBlacklist)
            {
                // Both values are stored as given and are not copied.
                skipList_ = skipList;isBlacklist_ = isBlacklist;
			}
            #endregion

            #region properties
            /// <summary>
            /// Unique id that identifies this function
            /// </summary>
            public const byte Id = (byte)5;

            public Brimeto.Types.TStringA[] SkipList
            {
              // Converts to and from the TArray field, so the wire form stays an array of
              // TStringA.
              get { return (Brimeto.Types.TStringA[])this.skipList_; }
              set { this.skipList_ = (Brimeto.Types.TArray<Brimeto.Types.TStringA>)value;}
            }
            public Brimeto.Types.TBool IsBlacklist
            {
              get { return this.isBlacklist_; }
              set { this.isBlacklist_ = value;}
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
			// The field order on the wire is the skip list, then the flag; parsing reads them in
			// the same order.
			skipList_.ToBinaryStream(writer);
		isBlacklist_.ToBinaryStream(writer);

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
			// The skip list has to be unpacked before the flag, because both sides rely on the
			// same positional layout.
			Brimeto.Types.Globals.UnPack(reader, out skipList_);
		Brimeto.Types.Globals.UnPack(reader, out isBlacklist_);


				// Complete is set only after both fields have been read.
				Parsed = Brimeto.Types.ParsedStatus.Complete;

                }
                catch (System.Exception )
                {
                    // Any exception marks the parse Failed and is then rethrown.
                    Parsed = Brimeto.Types.ParsedStatus.Failed;
                    throw;
                }
            }
			#endregion
    }
}

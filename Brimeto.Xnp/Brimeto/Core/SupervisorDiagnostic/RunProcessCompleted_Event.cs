using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.SupervisorDiagnostic
{
    /// <summary>
    /// Event sent from the server when a process run finishes; Func_Id 19 on interface 254 must
    /// match Id.
    /// </summary>
    [DeviceEvent]
    internal class RunProcessCompleted_Event : DeviceEventFromServer<RunProcessCompleted_Event>
    {
        /// <summary>
        /// Wire order: exit code, execution time, output file, error file.
        /// </summary>
        private TU32 _ExitCode;
        private TU64 _ExecutionTime;
        private TStringW _OutputFile;
        private TStringW _ErrorFile;
    
        /// <summary>Event Id for RunProcessCompleted_Event</summary>
        public const byte Id = 19;
    
            #region Constructors
            /// <summary>
            /// DriverId Func Id 19
            /// </summary>
            public RunProcessCompleted_Event()
            {
                // The default exit code is 0xffffff, not 0, so a default event does not show a
                // zero exit code.
                _ExitCode = new TU32(0xffffff);
                _ExecutionTime = new TU64((ulong)0);
                _OutputFile = new TStringW();
                _ErrorFile = new TStringW();
            }
        
            /// <summary>
            /// Initializes a new instance of RunProcessCompleted_Event
            /// </summary>
            #pragma warning disable 1591
    public RunProcessCompleted_Event(TU32 exitCode, TU64 executionTime, TStringW outputFile, TStringW errorFile)
        #pragma warning restore 1591
            {
                            _ExitCode = exitCode;
                        _ExecutionTime = executionTime;
                        _OutputFile = outputFile;
                        _ErrorFile = errorFile;
            }
        
            #endregion Constructors
        #region Properties
        /// <summary>
        /// Gets and sets the TU32 ExitCode field
        /// </summary>
                public TU32 ExitCode
        {
            get { return _ExitCode; }
            set { _ExitCode = value; }
        }
    
        /// <summary>
        /// Gets and sets the TU64 ExecutionTime field
        /// </summary>
                public TU64 ExecutionTime
        {
            get { return _ExecutionTime; }
            set { _ExecutionTime = value; }
        }
    
        /// <summary>
        /// Gets and sets the TStringW OutputFile field
        /// </summary>
                public TStringW OutputFile
        {
            get { return _OutputFile; }
            set { _OutputFile = value; }
        }
    
        /// <summary>
        /// Gets and sets the TStringW ErrorFile field
        /// </summary>
                public TStringW ErrorFile
        {
            get { return _ErrorFile; }
            set { _ErrorFile = value; }
        }
    
        /// <summary>Gets the Func_Id for RunProcessCompleted_Event</summary>
        public override byte Func_Id { get { return Id; } } 
    
        /// <inheritdoc/>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } } 
    
        /// <summary>Gets the Func_Name for RunProcessCompleted_Event</summary>
        public override string Func_Name { get { return "RunProcessCompleted"; } } 
    
        /// <inheritdoc/>
        public override byte Func_InterfaceId { get { return 254; } } 
    
        #endregion Properties
        #region Serialization
        /// <summary>
        /// Packs a RunProcessCompleted_Event into a binary stream to transport across a remote or other connection.
        /// </summary>
        /// <param name="writer">  BinaryWriter to stream the serialized RunProcessCompleted_Event into. </param>
        public override void ToBinaryStream( BinaryWriter writer )
        {
            try
                {
            // The write order must match the read order in ParseBinaryStream.
            _ExitCode.ToBinaryStream(writer);
            _ExecutionTime.ToBinaryStream(writer);
            _OutputFile.ToBinaryStream(writer);
            _ErrorFile.ToBinaryStream(writer);
    
            }
            catch (Exception)
            {
                    throw;
            }
        }
    
        /// <summary>
        /// Serialize the RunProcessCompleted event, RunProcessCompleted_Event, from the binary stream to this instance.
        /// </summary>
        /// <param name="reader"> BinaryReader to serialize from. </param>
        public override void ParseBinaryStream( BinaryReader reader, int count )
        {
            try
            {
                #pragma warning disable 0219 //disable unused variable warning
    
                // Reads fields in the order written; count is not used.
                Globals.UnPack<TU32>(reader, out _ExitCode);
                Globals.UnPack<TU64>(reader, out _ExecutionTime);
                Globals.UnPack<TStringW>(reader, out _OutputFile);
                Globals.UnPack<TStringW>(reader, out _ErrorFile);
    
                #pragma warning restore 0219
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // On failure Parsed becomes Failed and the exception is rethrown, with earlier
                // fields possibly already replaced.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion Serialization
        
    }

}

using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.SupervisorDiagnostic
{
    /// <summary>
    /// Reply to function 2 carrying a single TBool; Func_Id, name, interface and timeout match the
    /// request.
    /// </summary>
    [Response]
    internal class CheckLockedOperatingSystem_Response : DeviceResponse<CheckLockedOperatingSystem_Response>
    {
        /// <summary>
        /// This is the only field on the wire.
        /// </summary>
        private TBool _IsLocked;
    
        /// <summary>Func Id for CheckLockedOperatingSystem_Response</summary>
        public const byte Id = 2;
    
        #region Constructors
        /// <summary>
        /// driverId CheckLockedOperatingSystem FuncId 2
        /// </summary>
        public CheckLockedOperatingSystem_Response()
        {
            // A default reply holds a new TBool, so ToBinaryStream has a value to write before
            // IsLocked is set.
            _IsLocked = new TBool();
        }
    
        /// <summary>
        /// Initializes a new instance of CheckLockedOperatingSystem_Response
        /// </summary>
        #pragma warning disable 1591
public CheckLockedOperatingSystem_Response(TBool isLocked)
    #pragma warning restore 1591
        {
                    // The argument is stored as given; a null here makes ToBinaryStream throw.
                    _IsLocked = isLocked;
        }
    
        #endregion Constructors
        #region Properties
        /// <summary>
        /// Initializes the 'IsLocked' field of the CheckLockedOperatingSystem Response parameter. <para/>
        /// isLocked - true if the OS is locked, otherwise false.
    /// </summary>
                public TBool IsLocked
        {
            get { return _IsLocked; }
            set { _IsLocked = value; }
        }
    
        /// <inheritdoc/>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } } 
    
        /// <summary>Gets the Func_Id for CheckLockedOperatingSystem_Response</summary>
        public override byte Func_Id { get { return Id; } } 
    
        /// <summary>Gets the Func_Name for CheckLockedOperatingSystem_Response</summary>
        public override string Func_Name { get { return "CheckLockedOperatingSystem"; } } 
    
        /// <inheritdoc/>
        public override byte Func_InterfaceId { get { return 254; } } 
    
        /// <inheritdoc/>
        public override TU16 DefaultTimeOut { get { return 2; } } 
    
        #endregion Properties
        #region Serialization
        /// <summary>
        /// Packs the CheckLockedOperatingSystem Response into a binary stream to transport across a remote or other connection.
        /// CheckLockedOperatingSystem - Returns true if the operating system is currently locked for upgrade or maintenance purposes.
        /// </summary>
        public override void ToBinaryStream( BinaryWriter writer )
        {
            try
                {
            // Writes exactly one TBool, which is what ParseBinaryStream reads back.
            _IsLocked.ToBinaryStream(writer);
    
            }
            catch (Exception)
            {
                    throw;
            }
        }
    
        /// <summary>
        /// UnPack the CheckLockedOperatingSystem hardware port Response into the function parameters
        /// </summary>
        public override void ParseBinaryStream( BinaryReader reader, int count )
        {
            try
            {
                #pragma warning disable 0219 //disable unused variable warning
    
                // Reads the single TBool; count is not checked against its size.
                Globals.UnPack<TBool>(reader, out _IsLocked);
    
                #pragma warning restore 0219
                // Complete is set only after IsLocked has been read.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // On a failed read the object is marked Failed and the exception is rethrown.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion Serialization
        
    }

}

using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.SupervisorDiagnostic
{
    /// <summary>
    /// Data type naming where console output goes; TypeId and Type_Id must both stay 65030.
    /// </summary>
    [Data]
    internal class ConsoleTarget : DeviceValueType
    {
        private ConsoleAppendMode _AppendMode;
        private TStringW _Filename;
    
        /// <summary>TypeId for ConsoleTarget</summary>
        public const ushort TypeId = 65030;
    
        #region Constructors
        /// <summary>
        /// DriverId TypeId for ConsoleTarget (default).
        /// </summary>
        public ConsoleTarget()
        {
            // The default append mode is None with an empty file name.
            _AppendMode = ConsoleAppendMode.None;
            _Filename = new TStringW();
        }
    
        /// <summary>
        /// Initializes a new instance of ConsoleTarget
        /// </summary>
        #pragma warning disable 1591
public ConsoleTarget( ConsoleAppendMode appendMode, TStringW filename)
    #pragma warning restore 1591
        {
                    _AppendMode = appendMode;
                _Filename = filename;
        }
    
        #endregion Constructors
    
        #region Properties
        /// <summary>
        /// Gets and sets the ConsoleAppendMode AppendMode field
        /// </summary>
                public ConsoleAppendMode AppendMode
        {
            get { return _AppendMode; }
            set { _AppendMode = value; }
        }
    
        /// <summary>
        /// Gets and sets the TStringW Filename field
        /// </summary>
                public TStringW Filename
        {
            get { return _Filename; }
            set { _Filename = value; }
        }
    
        /// <summary>Gets the Type_Id for ConsoleTarget</summary>
        public override ushort Type_Id { get { return TypeId; } } 
    
        #endregion Properties
    
        #region Overrides
        /// <summary> 
        /// Serves as a hash function for a particular type. 
        /// </summary> 
        public override int GetHashCode()
        {
                    // Always returns 0, so equal objects always share a hash and every instance
                    // lands in the same hash bucket.
                    unchecked
        { return 0; }

            
        }
        
        /// <summary>
        /// Overriden Equals function
        /// </summary>
        /// <param name="obj"> the instance of the ConsoleTarget structure to compare with</param>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Only an exact ConsoleTarget is compared by its fields; other types use the base
            // comparison.
            if (obj.GetType() != typeof(ConsoleTarget))
            {
                return base.Equals(obj);
            }
    
            #pragma warning disable 0219 //disable unused variable warning
            ConsoleTarget compareTo = (ConsoleTarget)obj;
            #pragma warning restore 0219
    
            if ( this._AppendMode.Equals(compareTo._AppendMode) == false ) { return false; } 
    
            if ( this._Filename.Equals(compareTo._Filename) == false ) { return false; } 
    
            return true;
        }
    
        /// <summary>
        /// Compares for ==
        /// </summary>
        /// <param name="a"> left side of expression</param>
        /// <param name="b"> right side of expression</param>
        public static bool operator ==(ConsoleTarget a, ConsoleTarget b)
        {
            // Two nulls compare equal, and a null against a non-null does not.
            if ((((object)a == null) || ((object)b == null)) == true)
            {
                if (((object)a == null) && ((object)b == null))
                {
                    return true;
                }
            }
            if ((object)a == null)
            {
                return false;
            }
            return a.Equals(b);
        }
        
        /// <summary>
        /// Compares for !=
        /// </summary>
        /// <param name="a"> left side of expression</param>
        /// <param name="b"> right side of expression</param>
        public static bool operator !=(ConsoleTarget a, ConsoleTarget b)
        {
            return !(a == b);
        }
        #endregion Overrides
        
        #region Serialization
        /// <summary>
        /// Packs a ConsoleTarget into a binary stream to transport across a remote or other connection.
        /// </summary>
        /// <param name="writer">  BinaryWriter to stream the serialized ConsoleTarget into. </param>
        public override void ToBinaryStream( BinaryWriter writer )
        {
            try
                {
            // The enum is written first through WriteEnum and must be read back with ReadEnum in
            // the same position.
            TrblSerializeRoot.WriteEnum<ConsoleAppendMode>(_AppendMode, writer);
            _Filename.ToBinaryStream(writer);
    
            }
            catch (Exception)
            {
                    throw;
            }
        }
    
        /// <summary>
        /// Serialize this object, ConsoleTarget, from the binary stream to this instance.
        /// </summary>
        /// <param name="reader"> BinaryReader to serialize from. </param>
        public override void ParseBinaryStream( BinaryReader reader, int count )
        {
            try
            {
                #pragma warning disable 0219 //disable unused variable warning
    
            // ReadEnum's result is cast back to ConsoleAppendMode; the value is not checked
            // against the defined members here.
            _AppendMode=(ConsoleAppendMode)TrblSerializeRoot.ReadEnum<ConsoleAppendMode>(reader);
            Globals.UnPack<TStringW>(reader, out _Filename);
    
            #pragma warning restore 0219
    
            // Marked Complete only after both fields have been read.
            Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // Marks the object Failed and rethrows, leaving any field already read in place.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion Serialization
    }

}

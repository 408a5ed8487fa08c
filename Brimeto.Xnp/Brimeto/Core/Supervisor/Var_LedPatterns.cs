/*
 * Holds an array of LedPatternPair values as the variable with VariableId 65305, category 2 and
 * interface id 0xff. The array is stored as a TArray and is serialized and parsed as one unit
 * through TArray and Globals.UnPack. Equality, the == and != operators and the constant hash code
 * all depend on that single field.
 */
namespace Brimeto.Core.Supervisor
{
	using System;
	using System.ComponentModel;
	using System.IO;
	using Brimeto.Types;
	using Brimeto.Types.Devices;

    [Brimeto.Types.Variable]
    internal class Var_LedPatterns : VariableType
    {
        /// <summary>
        /// Kept as a TArray even though the public property exposes a plain array.
        /// </summary>
        private TArray<LedPatternPair> patterns;

        /// <summary>
        /// The Id of this specific class
        /// </summary>
		public const ushort VariableId = 65305;

        /// <summary>
        /// Constructor
        /// </summary>
		public Var_LedPatterns()
		{
			// Starts with a new TArray, so a default-constructed variable can be written before
			// any patterns are set.
			patterns = new TArray<LedPatternPair>();
		}

        /// <summary>
        /// Initializing Constructor
        /// </summary>
        public Var_LedPatterns( TArray<LedPatternPair> patterns )
        {
            // The TArray is stored as given, with no check on its length or contents.
            this.patterns = patterns;
        }

        /// <summary>
        /// The getter returns a TArray and the setter stores an array, so both directions rely on
        /// conversions between TArray&lt;LedPatternPair&gt; and LedPatternPair[].
        /// </summary>
        public LedPatternPair[] Patterns
        {
            get
            {
                return patterns;
            }
            set
            {
                patterns = value;
            }
        }

        public override ushort Variable_Id { get { return VariableId; } }

        public override ushort Category { get { return 2; } }

        public override byte Func_InterfaceId { get { return 0xff; } }

        public override int GetHashCode()
        {
            // Every instance hashes to the same value, which stays consistent with Equals however
            // the patterns change.
            return 0;
        }

        public override bool Equals( object obj )
        {
            if ( object.ReferenceEquals( null, obj ) )
                return false;

            // An object of another type, including a subclass, is compared by the base class
            // Equals.
            if ( obj.GetType() != typeof( Var_LedPatterns ) )
                return base.Equals( obj );

            Var_LedPatterns value = (Var_LedPatterns) obj;

            // Whether two variables holding the same patterns compare equal depends entirely on
            // TArray's Equals.
            if ( !this.patterns.Equals( value.patterns ) )
                return false;

            return true;
        }

        public static bool operator ==( Var_LedPatterns a, Var_LedPatterns b )
        {
            // Two nulls are equal and a null left side never equals a non-null right side;
            // otherwise Equals on a decides.
            if ( object.ReferenceEquals( null, a ) )
                return object.ReferenceEquals( null, b );

            return a.Equals( b );
        }

        public static bool operator !=( Var_LedPatterns a, Var_LedPatterns b )
        {
            return !( a == b );
        }

        /// <summary>
        /// Serialize this instance into a binary stream
        /// </summary>
        public override void ToBinaryStream( BinaryWriter writer )
        {
            try
            {
                // The stream form is exactly the TArray's own serialized form, so any length
                // prefix or element layout comes from TArray.
                patterns.ToBinaryStream( writer );
            }
            catch ( System.Exception )
            {
                throw;
            }
        }

        /// <summary>
        /// Parse this instance from a binary stream
        /// </summary>
        public override void ParseBinaryStream( BinaryReader reader, int count )
        {
            try
            {
                // The whole array is unpacked in one call; Parsed becomes Complete only after it
                // returns.
                Globals.UnPack( reader, out patterns );

                Parsed = ParsedStatus.Complete;
            }
            catch ( System.Exception )
            {
                // A failed unpack marks the variable Failed and rethrows the exception unchanged.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}

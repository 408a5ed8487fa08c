/*
 * Wraps a single PackageVersion as a variable with VariableId 65306, category 2 and interface id
 * 0xff. It moves to and from a binary stream by delegating to the version's own ToBinaryStream and
 * to Globals.UnPack. Equals, the == and != operators and the constant hash code all depend only on
 * that one wrapped version.
 */
namespace Brimeto.Core.Supervisor
{
	using System;
	using System.ComponentModel;
	using System.IO;
	using Brimeto.Core.CommonTypes;
	using Brimeto.Types;
	using Brimeto.Types.Devices;

    [Brimeto.Types.Variable]
    internal class LowestAllowedFwVersion : VariableType
    {
        private PackageVersion current;

        /// <summary>
        /// The Id of this specific class
        /// </summary>
		public const ushort VariableId = 65306;

        /// <summary>
        /// Constructor
        /// </summary>
		public LowestAllowedFwVersion()
		{
			// A default PackageVersion gives the parameterless constructor a value that can be
			// written straight away.
			current = new PackageVersion();
		}

        /// <summary>
        /// Initializing Constructor
        /// </summary>
        public LowestAllowedFwVersion( PackageVersion current )
        {
            // The version is stored as given, without a null or range check.
            this.current = current;
        }

        public PackageVersion Current
        {
            get
            {
                return current;
            }
            set
            {
                current = value;
            }
        }

        public override ushort Variable_Id { get { return VariableId; } }

        /// <summary>
        /// Category 2 and interface id 0xff are fixed for this class and are the same values
        /// Var_LedPatterns reports.
        /// </summary>
        public override ushort Category { get { return 2; } }

        public override byte Func_InterfaceId { get { return 0xff; } }

        /// <summary>
        /// The hash code is the same for every instance, which keeps it consistent with Equals even
        /// when Current is reassigned.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals( object obj )
        {
            if ( object.ReferenceEquals( null, obj ) )
                return false;

            // Objects of any other type, subclasses included, fall back to the base class Equals.
            if ( obj.GetType() != typeof( LowestAllowedFwVersion ) )
                return base.Equals( obj );

            LowestAllowedFwVersion value = (LowestAllowedFwVersion) obj;

            // Equality rests entirely on PackageVersion.Equals for the wrapped version.
            if ( !this.current.Equals( value.current ) )
                return false;

            return true;
        }

        public static bool operator ==( LowestAllowedFwVersion a, LowestAllowedFwVersion b )
        {
            // null == null is true, and null against a non-null value is false; otherwise Equals
            // on a decides.
            if ( object.ReferenceEquals( null, a ) )
                return object.ReferenceEquals( null, b );

            return a.Equals( b );
        }

        public static bool operator !=( LowestAllowedFwVersion a, LowestAllowedFwVersion b )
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
                // The whole stream form is the PackageVersion's own serialized form, with nothing
                // written before or after it.
                current.ToBinaryStream( writer );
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
                // The version is unpacked first, and Parsed becomes Complete only if that
                // succeeds.
                Globals.UnPack( reader, out current );

                Parsed = ParsedStatus.Complete;
            }
            catch ( System.Exception )
            {
                // On failure Parsed becomes Failed and the exception is rethrown to the caller.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}

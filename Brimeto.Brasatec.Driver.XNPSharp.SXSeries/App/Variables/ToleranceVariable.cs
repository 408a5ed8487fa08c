/*
 * Holds four TD64 values as variable 9729 in category 64 on interface 38. ToBinaryStream writes
 * the four in declaration order and ParseBinaryStream reads them back in that same order. Equality
 * compares all four values, and the == and != operators route through Equals after handling null.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
// ***** Common Variable Attributes ***********
    [Variable]
    internal class ToleranceVariable : VariableType
    {
        public const ushort DefaultVariableId = 9729;
// ***** Constructors ***********
        public ToleranceVariable()
        {
            // Defaults for a new instance are precision 0.0001, convergence 0.007, drift_limit 100
            // and stability_weighting 1. The properties Tolerance, Scale, Ceiling and Floor wrap
            // these fields in that order.
            this.precision = new TD64(0.0001);
            this.convergence = new TD64(0.007);
            this.drift_limit = new TD64(100d);
            this.stability_weighting = new TD64(1d);
        }
        public ToleranceVariable(TD64 precision, TD64 convergence, TD64 drift_limit, TD64 stability_weighting)
        {
            this.precision = precision;
            this.convergence = convergence;
            this.drift_limit = drift_limit;
            this.stability_weighting = stability_weighting;
        }
// ***** Data Members ***********
        TD64 precision;
        TD64 convergence;
        TD64 drift_limit;
        TD64 stability_weighting;
// ***** Public Properties ***********
        public TD64 Tolerance
        {
            get { return this.precision; }
            set { this.precision = value; }
        }
        public TD64 Scale
        {
            get { return this.convergence; }
            set { this.convergence = value; }
        }
        public TD64 Ceiling
        {
            get { return this.drift_limit; }
            set { this.drift_limit = value; }
        }
        public TD64 Floor
        {
            get { return this.stability_weighting; }
            set { this.stability_weighting = value; }
        }
// ***** VariableType Overide Properties & Methods ***********
        public override ushort Variable_Id
        {
            get { return DefaultVariableId; }
        }
        public override ushort Category
        {
            get { return 64; }
        }
        public override byte Func_InterfaceId
        {
            get { return 38; }
        }
        public override int GetHashCode()
        {	
            // A constant hash keeps equal instances hashing alike even though Equals compares
            // mutable fields; the cost is that every instance lands in the same hash bucket.
            return 0; 
        }
        public override bool Equals(object obj)
        {	
            if (obj == null) 
                return false; 
            // An object whose runtime type isn't exactly ToleranceVariable, including a subclass,
            // is passed to base.Equals instead of the field comparison.
            if (obj.GetType() != typeof(ToleranceVariable)) 
                return base.Equals(obj); 
            ToleranceVariable o = (ToleranceVariable)obj;
            // Each field is compared in turn and the first mismatch returns false. For example,
            // two default instances pass all four checks, but if one's Tolerance is set to 0.001
            // the comparison fails here.
            if (!((Tolerance.Equals(o.Tolerance))))
                return false;
            if (!((Scale.Equals(o.Scale))))
                return false;
            if (!((Ceiling.Equals(o.Ceiling))))
                return false;
            if (!((Floor.Equals(o.Floor))))
                return false;
            return true; 
        }
        public static bool operator == (ToleranceVariable a, ToleranceVariable b) 
        { 
            // If either side is null, the result is true only when both are. For example, null ==
            // null is true, while null == a default instance is false.
            if (Object.ReferenceEquals(a, null) || Object.ReferenceEquals(b, null)) 
                return Object.ReferenceEquals(a, b);
            return a.Equals(b); 
        }
        public static bool operator != (ToleranceVariable a, ToleranceVariable b) 
        { 
            return !(a == b); 
        }
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {	
            try 
            { 
                // Write order fixes the wire layout; ParseBinaryStream reads the same four fields
                // in the same order.
                this.precision.ToBinaryStream(writer);
                this.convergence.ToBinaryStream(writer);
                this.drift_limit.ToBinaryStream(writer);
                this.stability_weighting.ToBinaryStream(writer);
            
            } 
            catch (Exception)
            { 
                throw; 
            } 
        } // ToBinaryStream
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {	
            try 
            { 
                Globals.UnPack<TD64>(reader, out this.precision);
                Globals.UnPack<TD64>(reader, out this.convergence);
                Globals.UnPack<TD64>(reader, out this.drift_limit);
                Globals.UnPack<TD64>(reader, out this.stability_weighting);
            
                // Set after all four values are read. A failed read sets ParseFailure and
                // rethrows.
                this.Parsed = ParsedStatus.FullyParsed;
            } 
            catch (Exception)
            {
                this.Parsed = ParsedStatus.ParseFailure;
                throw;
            }
        } // ParseBinaryStream
    } // ToleranceVariable
} // App.Variables

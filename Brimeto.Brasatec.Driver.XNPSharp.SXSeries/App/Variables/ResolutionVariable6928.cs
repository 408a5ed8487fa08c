using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.IO;

namespace App.Variables
{
    /// <summary>
    /// REPEATER_IMAGE_SUBSAMPLE
    /// </summary>
    [VariableAttribute]
    internal class ResolutionVariable6928 : VariableType
    {
        /// <summary>
        /// Defines image height
        /// </summary>
        private TU16 m_Height;
        /// <summary>
        /// Defines image width
        /// </summary>
        private TU16 m_Width;
        /// <summary>
        /// Defines the Id for this device variable.
        /// </summary>
        public const ushort IdValue = 6928;
        /// <summary>
        /// Defaults to 320 wide by 240 high; the two fields are set in height-then-width order, but
        /// only the write order matters on the wire.
        /// </summary>
        public ResolutionVariable6928()
        {
            this.m_Height = new TU16((ushort)240);
            this.m_Width = new TU16((ushort)320);
        }
        /// <summary>
        /// Arguments come width first, the same order as the wire layout, even though the fields
        /// are declared height first.
        /// </summary>
        public ResolutionVariable6928(TU16 width, TU16 height)
        {
            this.m_Height = height;
            this.m_Width = width;
        }
        public TU16 Width
        {
            get
            {
                return this.m_Width;
            }
            set
            {
                this.m_Width = value;
            }
        }
        public TU16 Height
        {
            get
            {
                return this.m_Height;
            }
            set
            {
                this.m_Height = value;
            }
        }
        /// <summary>
        /// Gets the Variable ID
        /// </summary>
        public override ushort Variable_Id
        {
            get
            {
                return IdValue;
            }
        }
        /// <summary>
        /// Gets the Category
        /// </summary>
        public override ushort Category
        {
            get
            {
                return 1;
            }
        }
        /// <summary>
        /// Gets the Interface ID
        /// </summary>
        public override byte Func_InterfaceId
        {
            get
            {
                return 27;
            }
        }
        /// <summary>
        /// Every instance hashes alike, which stays consistent with the field-by-field Equals.
        /// </summary>
        public override int GetHashCode() { return 0; }
        public override bool Equals(object obj)
        {
            ResolutionVariable6928 compareObj = null;
            if (obj == null)
                return false;
            // Another runtime type falls back to the base class comparison.
            if (!(obj.GetType() == typeof(ResolutionVariable6928)))
                return base.Equals(obj);
            compareObj = (ResolutionVariable6928)obj;
            // Both dimensions must match; width is checked before height.
            if (!this.m_Width.Equals(compareObj.m_Width))
                return false;
            if (!this.m_Height.Equals(compareObj.m_Height))
                return false;
            return true;
        }
        public static bool operator ==(ResolutionVariable6928 a, ResolutionVariable6928 b)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(a, b))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)a == null || (object)b == null))
            {
                return false;
            }

            // Return true if the fields match:
            return a.Equals(b);
        }
        public static bool operator !=(ResolutionVariable6928 a, ResolutionVariable6928 b)
        {
            return !(a == b);
        }
        /// <summary>
        /// Writes the report to the binary stream
        /// </summary>
        /// <param name="writer">
        /// binary writer instance
        /// </param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Width is written before height; ParseBinaryStream reads in the same order, and
                // swapping either side would exchange the two values.
                this.m_Width.ToBinaryStream(writer);
                this.m_Height.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Parses the binary stream from the device
        /// </summary>
        /// <param name="reader">
        /// binary reader instance
        /// </param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Must read width then height to mirror ToBinaryStream.
                Globals.UnPack(reader, out this.m_Width);
                    Globals.UnPack(reader, out this.m_Height);
                // Reached only after both values were read, so Ok means a full width and height
                // pair.
                this.Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
                // Failed is set before the rethrow, so a partial read is never left marked Ok.
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}

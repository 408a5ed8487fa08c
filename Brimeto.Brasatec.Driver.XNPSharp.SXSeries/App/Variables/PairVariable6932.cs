using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.IO;
namespace App.Variables
{
    /// <summary>
    /// REPEATER_TEMPLATE_IMAGE_SUBREGION
    /// </summary>
    [VariableAttribute]
    [Obsolete]
    internal class PairVariable6932 : VariableType
    {
        /// <summary>
        /// Lower corner of the subregion; it goes on the wire before m_MaxPnt.
        /// </summary>
        private D64Pair m_MinPnt;
        private D64Pair m_MaxPnt;
        /// <summary>
        /// Defines the Id for this device variable.
        /// </summary>
        public const ushort IdValue = 6932;
        /// <summary>
        /// Both corners start as default-constructed pairs.
        /// </summary>
        public PairVariable6932()
        {
            this.m_MinPnt = new D64Pair();
            this.m_MaxPnt = new D64Pair();
        }
        /// <summary>
        /// Argument order is minimum then maximum, the same order they are written.
        /// </summary>
        public PairVariable6932(D64Pair minPnt, D64Pair maxPnt)
        {
            this.m_MinPnt = minPnt;
            this.m_MaxPnt = maxPnt;
        }
        /// <summary>
        /// First maps to the minimum corner and Second to the maximum.
        /// </summary>
        public D64Pair First
        {
            get
            {
                return this.m_MinPnt;
            }
            set
            {
                this.m_MinPnt = value;
            }
        }
        public D64Pair Second
        {
            get
            {
                return this.m_MaxPnt;
            }
            set
            {
                this.m_MaxPnt = value;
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
        /// Constant hash matches the two-field comparison in Equals.
        /// </summary>
        public override int GetHashCode() { return 0; }
        public override bool Equals(object obj)
        {
            PairVariable6932 compareObj = null;
            if (obj == null)
                return false;
            // Other runtime types are passed to the base class comparison.
            if (!(obj.GetType() == typeof(PairVariable6932)))
                return base.Equals(obj);
            compareObj = (PairVariable6932)obj;
            // Equal only when both corners match.
            if (!this.m_MinPnt.Equals(compareObj.m_MinPnt))
                return false;
            if (!this.m_MaxPnt.Equals(compareObj.m_MaxPnt))
                return false;
            return true;
        }
        public static bool operator ==(PairVariable6932 a, PairVariable6932 b)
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
        public static bool operator !=(PairVariable6932 a, PairVariable6932 b)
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
                // Minimum corner is written before the maximum; ParseBinaryStream relies on that
                // order, and swapping it exchanges the corners.
                this.m_MinPnt.ToBinaryStream(writer);
                this.m_MaxPnt.ToBinaryStream(writer);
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
                // Reads min then max, mirroring ToBinaryStream.
                Globals.UnPack(reader, out this.m_MinPnt);
                    Globals.UnPack(reader, out this.m_MaxPnt);
                // Ok is set only after both corners have been read.
                this.Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
                // Failed is set before the rethrow; m_MinPnt may already hold the newly read value
                // at that point.
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}

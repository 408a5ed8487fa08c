/*
 * Holds a four-part data value made of a flag, two TD32 numbers and an AngleTripleValue, exposed
 * through properties whose names differ from the fields. ToBinaryStream writes the parts in field
 * order and ParseBinaryStream unpacks them in the same order, so reordering one without the other
 * breaks the binary layout. Equality compares all four parts. The exposure request and response
 * messages embed this type as their payload.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Types.Resources;

namespace App.Variables
{
    [Data]
    internal class ExposureValue : DeviceValueType
    {   
        /// <summary>
        /// Exposed as Enabled and starts as false, so a default-built value writes a false flag
        /// first.
        /// </summary>
        private TBool m_bUseExtFocus = new TBool(false);
        private TD32 m_d32FocalPosition = new TD32();
        private TD32 m_d32FocusMotorPosition = new TD32();
        private AngleTripleValue m_expParam = new AngleTripleValue();

        /// <summary>
        /// Returned by Type_Id as the data type code of this value.
        /// </summary>
        public const ushort TypeCode = 9985;



        public ExposureValue()
        {
            
        }

        public ExposureValue(TBool aUseExtFocus, TD32 aFocalPosition,
                        TD32 aFocusMotorPosition, AngleTripleValue aExpParam)
        {
        	this.m_bUseExtFocus = aUseExtFocus;
        	this.m_d32FocalPosition = aFocalPosition;
        	this.m_d32FocusMotorPosition = aFocusMotorPosition;
        	this.m_expParam = aExpParam;
        }

        public TBool Enabled
        {
            get { return this.m_bUseExtFocus; }
            set { this.m_bUseExtFocus = value; }
        }
        public TD32 PrimaryValue
        {
            get { return this.m_d32FocalPosition; }
            set { this.m_d32FocalPosition = value; }
        }
        public TD32 SecondaryValue
        {
            get { return this.m_d32FocusMotorPosition; }
            set { this.m_d32FocusMotorPosition = value; }
        }
        public AngleTripleValue Timing
        {
            get { return this.m_expParam; }
            set { this.m_expParam = value; }
        }

        public override ushort Type_Id
        {
            get { return TypeCode; }
        }

        #region override Object
        public override int GetHashCode()
        {
            // Returns a constant, so every instance gets the same hash and any two equal instances
            // share a hash code.
            return 0;
        }
        public override bool Equals(Object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // For an object of any other exact type, a subclass included, the result comes from
            // the base Equals instead of a field comparison.
            if (obj.GetType() != typeof(ExposureValue))
            {
                return base.Equals(obj);
            }
            ExposureValue tmp = (ExposureValue)obj;
            // Fields are compared in declaration order, and the first mismatch returns false.
            if (!m_bUseExtFocus.Equals(tmp.m_bUseExtFocus))
            {
                return false;
            }
            if (!m_d32FocalPosition.Equals(tmp.m_d32FocalPosition))
            {
                return false;
            }
            if (!m_d32FocusMotorPosition.Equals(tmp.m_d32FocusMotorPosition))
            {
                return false;
            }
            if (!m_expParam.Equals(tmp.m_expParam))
            {
                return false;
            }
            return true;
        }
        public static Boolean operator ==(ExposureValue a, ExposureValue b)
        {
            // Two nulls are equal. A null left side with a non-null right side falls through to
            // the false return below.
            if (Object.ReferenceEquals(a, null))
            {
                if (Object.ReferenceEquals(b, null))
                {
                    return true;
                }
            }

            if (Object.ReferenceEquals(a, null))
            {
                return false;
            }

            // Here a is non-null, so a null b reaches Equals and gets false.
            return (a.Equals(b));

        }
        public static Boolean operator !=(ExposureValue a, ExposureValue b)
        {
            return !(a == b);
        }
        #endregion

        #region Virtual Methods

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            	this.m_bUseExtFocus.ToBinaryStream(writer);
            	this.m_d32FocalPosition.ToBinaryStream(writer);
            	this.m_d32FocusMotorPosition.ToBinaryStream(writer);
            	this.m_expParam.ToBinaryStream(writer);
            }
            catch (Exception)
            {
            	throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            // There is no try/catch here, so a failed unpack throws without changing Parsed.
            // Success sets Complete, where the message classes set Parsed.
            Globals.UnPack<TBool>(reader, out this.m_bUseExtFocus);
            Globals.UnPack<TD32>(reader, out this.m_d32FocalPosition);
            Globals.UnPack<TD32>(reader, out this.m_d32FocusMotorPosition);
            Globals.UnPack<AngleTripleValue>(reader, out this.m_expParam);
            Parsed = ParsedStatus.Complete;
        }
        #endregion

    }
}

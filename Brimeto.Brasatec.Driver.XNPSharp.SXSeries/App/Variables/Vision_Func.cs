/*
 * Defines the messages for two vision functions on interface 53 as request/response pairs, plus
 * three data value types, and lets each of them write itself to a binary stream and rebuild itself
 * from one. ToBinaryStream writes the fields in a fixed order, and ParseBinaryStream reads them
 * back in that same order, so the two methods must always be changed together. While parsing, the
 * base Parsed status is set to the error state and the exception is rethrown if any read fails.
 * The two responses carry no payload. The value types compare field by field and identify
 * themselves on the wire through Type_Id.
 */
using System;
using System.ComponentModel;
using System.IO;

using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Sally.CameraS;

namespace App.Variables
{
    /// <summary>
    /// Request for function 1 on interface 53. Its payload is two TwoPointValue regions followed by
    /// a CameraId enum. It shares Func_Id, Func_InterfaceId and Func_Name with
    /// CaptureImageMatchingTemplateResponse.
    /// </summary>
    [Request]
    internal class CaptureImageMatchingTemplateRequest : DeviceRequest<CaptureImageMatchingTemplateRequest>
    {
        /// <summary>
        /// Fills every field with an empty region or IllegalCameraId, so ToBinaryStream has objects
        /// to write even if no property is set. A camera that is never assigned goes out as
        /// IllegalCameraId.
        /// </summary>
        public CaptureImageMatchingTemplateRequest()
        {
            this.region = new TwoPointValue();
            this.secondaryRegion = new TwoPointValue();
            this.camera = CameraId.IllegalCameraId;
        }

        /// <summary>
        /// Stores the arguments as given, with no checks. A null region passed here would only fail
        /// later, when ToBinaryStream calls into it.
        /// </summary>
        public CaptureImageMatchingTemplateRequest(TwoPointValue region, TwoPointValue secondaryRegion, CameraId camera)
        {
            this.region = region;
            this.secondaryRegion = secondaryRegion;
            this.camera = camera;
        }

        public TwoPointValue Region
        {
            get
            {
                return this.region;
            }
            set
            {
                this.region = value;
            }
        }

        public TwoPointValue SecondaryRegion
        {
            get
            {
                return this.secondaryRegion;
            }
            set
            {
                this.secondaryRegion = value;
            }
        }

        public CameraId Camera
        {
            get
            {
                return this.camera;
            }
            set
            {
                this.camera = value;
            }
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        public override byte Func_Id
        {
            get
            {
                return 1;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "CaptureImageMatchingTemplate";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 53;
            }
        }

        public override TU16 DefaultTimeOut
        {
            get
            {
                return 10;
            }
        }

        /// <summary>
        /// The write order here (region, secondaryRegion, camera) is the wire layout. Both regions
        /// have the same type, so swapping these two lines would still parse without error, but the
        /// two regions would come out exchanged on the other side.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.region.ToBinaryStream(writer);
                this.secondaryRegion.ToBinaryStream(writer);
                TrblSerializeRoot.WriteEnum<CameraId>(this.camera, writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The count argument is not used. Each field reads exactly its own encoded length. Parsed
        /// becomes fully parsed only after all three reads succeed. Otherwise the catch marks it as
        /// an error and rethrows, so the caller gets both the status and the exception.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack<TwoPointValue>(reader, out this.region);
                Globals.UnPack<TwoPointValue>(reader, out this.secondaryRegion);
                this.camera = (CameraId)TrblSerializeRoot.ReadEnum<CameraId>(reader);

                base.Parsed = ParsedStatus.INT_FULLY_PARSED;
            }
            catch (Exception)
            {
                base.Parsed = ParsedStatus.INT_ERROR_PARSED;
                throw;
            }
        }

        private TwoPointValue region;

        private TwoPointValue secondaryRegion;

        private CameraId camera;

        /// <summary>
        /// Holds the same value that Func_Id returns for this request.
        /// </summary>
        public const byte CaptureFunctionCode = 1;
    }

    /// <summary>
    /// Response for function 1. It carries no fields, so it exists only to match the request by its
    /// function and interface numbers.
    /// </summary>
    [Response]
    internal class CaptureImageMatchingTemplateResponse : DeviceResponse<CaptureImageMatchingTemplateResponse>
    {
        public CaptureImageMatchingTemplateResponse()
        {
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        public override byte Func_Id
        {
            get
            {
                return 1;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "CaptureImageMatchingTemplate";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 53;
            }
        }

        public override TU16 DefaultTimeOut
        {
            get
            {
                return 10;
            }
        }

        /// <summary>
        /// Writes no bytes, because the response has no payload.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Marks the response fully parsed without reading anything, so any bytes in the reader
        /// stay unconsumed.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                base.Parsed = ParsedStatus.INT_FULLY_PARSED;
            }
            catch (Exception)
            {
                base.Parsed = ParsedStatus.INT_ERROR_PARSED;
                throw;
            }
        }

        /// <summary>
        /// Holds the same value that Func_Id returns for this response.
        /// </summary>
        public const byte CaptureResponseFunctionCode = 1;
    }

    /// <summary>
    /// Request for function 2 on interface 53. Its payload is a TU32 template id followed by a
    /// CameraId enum.
    /// </summary>
    [Request]
    internal class GetImageMatchingTemplateAnglesRequest : DeviceRequest<GetImageMatchingTemplateAnglesRequest>
    {
        /// <summary>
        /// A default-built request holds a fresh TU32 and IllegalCameraId until the properties are
        /// set.
        /// </summary>
        public GetImageMatchingTemplateAnglesRequest()
        {
            this.templateId = new TU32();
            this.camera = CameraId.IllegalCameraId;
        }

        public GetImageMatchingTemplateAnglesRequest(TU32 templateId, CameraId camera)
        {
            this.templateId = templateId;
            this.camera = camera;
        }

        public TU32 TemplateId
        {
            get
            {
                return this.templateId;
            }
            set
            {
                this.templateId = value;
            }
        }

        public CameraId Camera
        {
            get
            {
                return this.camera;
            }
            set
            {
                this.camera = value;
            }
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        public override byte Func_Id
        {
            get
            {
                return 2;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "GetImageMatchingTemplateAngles";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 53;
            }
        }

        public override TU16 DefaultTimeOut
        {
            get
            {
                return 10;
            }
        }

        /// <summary>
        /// Writes the template id first and the camera second. ParseBinaryStream depends on this
        /// exact order.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.templateId.ToBinaryStream(writer);
                TrblSerializeRoot.WriteEnum<CameraId>(this.camera, writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the fields in the order ToBinaryStream writes them. The count argument is ignored,
        /// and a failed read sets the error status before rethrowing.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack<TU32>(reader, out this.templateId);
                this.camera = (CameraId)TrblSerializeRoot.ReadEnum<CameraId>(reader);
                base.Parsed = ParsedStatus.INT_FULLY_PARSED;
            }
            catch (Exception)
            {
                base.Parsed = ParsedStatus.INT_ERROR_PARSED;
                throw;
            }
        }

        private TU32 templateId;

        private CameraId camera;

        public const byte GetAnglesFunctionCode = 2;
    }

    /// <summary>
    /// Response for function 2. Like the capture response, it has no payload and matches its
    /// request through Func_Id 2 and interface 53.
    /// </summary>
    [Response]
    internal class GetImageMatchingTemplateAnglesResponse : DeviceResponse<GetImageMatchingTemplateAnglesResponse>
    {
        public GetImageMatchingTemplateAnglesResponse()
        {
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        public override byte Func_Id
        {
            get
            {
                return 2;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "GetImageMatchingTemplateAngles";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 53;
            }
        }

        public override TU16 DefaultTimeOut
        {
            get
            {
                return 10;
            }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Reads nothing from the reader and only records that parsing is complete.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                base.Parsed = ParsedStatus.INT_FULLY_PARSED;
            }
            catch (Exception)
            {
                base.Parsed = ParsedStatus.INT_ERROR_PARSED;
                throw;
            }
        }

        public const byte GetAnglesResponseFunctionCode = 2;
    }

    /// <summary>
    /// Data value that holds three TD32 angles, identified on the wire by Type_Id 12296.
    /// </summary>
    [Data]
    internal class AngleTripleValue : DeviceValueType
    {
        /// <summary>
        /// All three angles start at 0, so a default instance serializes as three zero values.
        /// </summary>
        public AngleTripleValue()
        {
            this.angleOne = new TD32(0f);
            this.angleTwo = new TD32(0f);
            this.angleThree = new TD32(0f);
        }

        public AngleTripleValue(TD32 angleOne, TD32 angleTwo, TD32 angleThree)
        {
            this.angleOne = angleOne;
            this.angleTwo = angleTwo;
            this.angleThree = angleThree;
        }

        public TD32 AngleOne
        {
            get
            {
                return this.angleOne;
            }
            set
            {
                this.angleOne = value;
            }
        }

        public TD32 AngleTwo
        {
            get
            {
                return this.angleTwo;
            }
            set
            {
                this.angleTwo = value;
            }
        }

        public TD32 AngleThree
        {
            get
            {
                return this.angleThree;
            }
            set
            {
                this.angleThree = value;
            }
        }

        public override ushort Type_Id
        {
            get
            {
                return 12296;
            }
        }

        /// <summary>
        /// Every instance returns 0. Equal objects therefore always share a hash code, but
        /// hash-based collections put all instances in one bucket and settle matches through
        /// Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Null gives false. An object whose runtime type is not exactly AngleTripleValue,
        /// including a subclass, is handed to base.Equals. Otherwise the angles are compared in
        /// order and the first mismatch returns false. For example, (1,2,3) against (1,2,4) fails
        /// only at the third check.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (obj.GetType() != typeof(AngleTripleValue))
            {
                return base.Equals(obj);
            }
            AngleTripleValue other = (AngleTripleValue)obj;
            if (!this.angleOne.Equals(other.angleOne))
            {
                return false;
            }
            if (!this.angleTwo.Equals(other.angleTwo))
            {
                return false;
            }
            if (!this.angleThree.Equals(other.angleThree))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The casts to object keep the null tests from calling this operator again. Cases: both
        /// null gives true; left null and right set gives false; left set and right null reaches
        /// Equals, which returns false.
        /// </summary>
        public static bool operator ==(AngleTripleValue left, AngleTripleValue right)
        {
            if ((object)left == null && (object)right == null)
            {
                return true;
            }
            return (object)left != null && left.Equals(right);
        }

        /// <summary>
        /// Defined as the negation of ==, so the two operators cannot disagree.
        /// </summary>
        public static bool operator !=(AngleTripleValue left, AngleTripleValue right)
        {
            return !(left == right);
        }

        /// <summary>
        /// Writes angleOne, angleTwo and angleThree in that order, and each writes itself through
        /// its own ToBinaryStream.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.angleOne.ToBinaryStream(writer);
                this.angleTwo.ToBinaryStream(writer);
                this.angleThree.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the three angles in the order ToBinaryStream writes them. An exception from any of
        /// the three reads ends in the catch, which sets the error status and rethrows.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack<TD32>(reader, out this.angleOne);
                base.Parsed = ParsedStatus.INT_FULLY_PARSED;
                Globals.UnPack<TD32>(reader, out this.angleTwo);
                Globals.UnPack<TD32>(reader, out this.angleThree);
            }
            catch (Exception)
            {
                base.Parsed = ParsedStatus.INT_ERROR_PARSED;
                throw;
            }
        }

        private TD32 angleOne;

        private TD32 angleTwo;

        private TD32 angleThree;

        /// <summary>
        /// Holds the same value that Type_Id returns.
        /// </summary>
        public const ushort WireTypeCode = 12296;
    }

    /// <summary>
    /// Marked Obsolete, so the compiler warns wherever this type is used. Its payload is count,
    /// index, angle and camera, in that order.
    /// </summary>
    [Obsolete]
    [Data]
    internal class CameraAngleValue : DeviceValueType
    {
        /// <summary>
        /// Starts with new TU16 and TD32 values and IllegalCameraId, so every field is non-null
        /// before the first write.
        /// </summary>
        public CameraAngleValue()
        {
            this.count = new TU16();
            this.index = new TU16();
            this.angle = new TD32();
            this.camera = CameraId.IllegalCameraId;
        }

        public CameraAngleValue(TU16 count, TU16 index, TD32 angle, CameraId camera)
        {
            this.count = count;
            this.index = index;
            this.angle = angle;
            this.camera = camera;
        }

        public TU16 Count
        {
            get
            {
                return this.count;
            }
            set
            {
                this.count = value;
            }
        }

        public TU16 Index
        {
            get
            {
                return this.index;
            }
            set
            {
                this.index = value;
            }
        }

        public TD32 Angle
        {
            get
            {
                return this.angle;
            }
            set
            {
                this.angle = value;
            }
        }

        public CameraId Camera
        {
            get
            {
                return this.camera;
            }
            set
            {
                this.camera = value;
            }
        }

        /// <summary>
        /// The type id 6914 differs from the other two value types in this file, so each type can
        /// be told apart by this number.
        /// </summary>
        public override ushort Type_Id
        {
            get
            {
                return 6914;
            }
        }

        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Same type gate as AngleTripleValue. The &amp;&amp; chain compares count, index, angle
        /// and camera in turn and stops at the first field that differs.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (obj.GetType() != typeof(CameraAngleValue))
            {
                return base.Equals(obj);
            }
            CameraAngleValue other = (CameraAngleValue)obj;
            return this.count.Equals(other.count) && this.index.Equals(other.index) && this.angle.Equals(other.angle) && this.camera.Equals(other.camera);
        }

        public static bool operator ==(CameraAngleValue left, CameraAngleValue right)
        {
            if ((object)left == null && (object)right == null)
            {
                return true;
            }
            return (object)left != null && left.Equals(right);
        }

        public static bool operator !=(CameraAngleValue left, CameraAngleValue right)
        {
            return !(left == right);
        }

        /// <summary>
        /// Writes the wire order count, index, angle, then the camera enum. It must stay in step
        /// with ParseBinaryStream.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.count.ToBinaryStream(writer);
                this.index.ToBinaryStream(writer);
                this.angle.ToBinaryStream(writer);
                TrblSerializeRoot.WriteEnum<CameraId>(this.camera, writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The parameter count hides the field of the same name. The reads go through this.count,
        /// so they fill the field, while the parameter itself is never read. Parsed is set to fully
        /// parsed only after the camera enum has been read.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack<TU16>(reader, out this.count);
                Globals.UnPack<TU16>(reader, out this.index);
                Globals.UnPack<TD32>(reader, out this.angle);
                this.camera = (CameraId)TrblSerializeRoot.ReadEnum<CameraId>(reader);
                base.Parsed = ParsedStatus.INT_FULLY_PARSED;
            }
            catch (Exception)
            {
                base.Parsed = ParsedStatus.INT_ERROR_PARSED;
                throw;
            }
        }

        private TU16 count;

        private TU16 index;

        private TD32 angle;

        private CameraId camera;

        public const ushort CameraAngleTypeCode = 6914;
    }

    /// <summary>
    /// Data value holding two TStringA strings, identified on the wire by Type_Id 6915.
    /// </summary>
    [Data]
    internal class StringPairValue : DeviceValueType
    {
        /// <summary>
        /// Both strings start as new TStringA instances, so serializing a default instance writes
        /// two default strings.
        /// </summary>
        public StringPairValue()
        {
            this.first = new TStringA();
            this.second = new TStringA();
        }

        public StringPairValue(TStringA first, TStringA second)
        {
            this.first = first;
            this.second = second;
        }

        public TStringA First
        {
            get
            {
                return this.first;
            }
            set
            {
                this.first = value;
            }
        }

        public TStringA Second
        {
            get
            {
                return this.second;
            }
            set
            {
                this.second = value;
            }
        }

        public override ushort Type_Id
        {
            get
            {
                return 6915;
            }
        }

        /// <summary>
        /// Like the other value types, this returns a constant 0 for every instance and leaves all
        /// discrimination to Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Null gives false, and any other runtime type goes to base.Equals. For two
        /// StringPairValue objects, first is compared before second, so the second comparison runs
        /// only when the first strings match.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (obj.GetType() != typeof(StringPairValue))
            {
                return base.Equals(obj);
            }
            StringPairValue other = (StringPairValue)obj;
            return this.first.Equals(other.first) && this.second.Equals(other.second);
        }

        /// <summary>
        /// Both null gives true. Otherwise left must be non-null and equal to right, so null on
        /// only one side gives false.
        /// </summary>
        public static bool operator ==(StringPairValue left, StringPairValue right)
        {
            if ((object)left == null && (object)right == null)
            {
                return true;
            }
            return (object)left != null && left.Equals(right);
        }

        public static bool operator !=(StringPairValue left, StringPairValue right)
        {
            return !(left == right);
        }

        /// <summary>
        /// Writes first and then second. Each TStringA encodes its own content, and the reader
        /// relies on that to find where the second string starts.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.first.ToBinaryStream(writer);
                this.second.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads first, then second, matching the write order. Parsed becomes fully parsed only
        /// after both reads succeed, and a failure sets the error status and rethrows.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack<TStringA>(reader, out this.first);
                Globals.UnPack<TStringA>(reader, out this.second);
                base.Parsed = ParsedStatus.INT_FULLY_PARSED;
            }
            catch (Exception)
            {
                base.Parsed = ParsedStatus.INT_ERROR_PARSED;
                throw;
            }
        }

        private TStringA first;

        private TStringA second;

        public const ushort StringPairTypeCode = 6915;
    }
}

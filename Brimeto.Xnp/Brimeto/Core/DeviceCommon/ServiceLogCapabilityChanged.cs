/*
 * Holds one service-log record that describes a capability change in seven fields, and converts it
 * to and from a binary stream. ToBinaryStream and ParseBinaryStream handle the fields in the same
 * fixed order, so a record written by one can be read back by the other. Changing the order or a
 * field type in one method without the other breaks that round trip. Equals compares all seven
 * fields, and the == and != operators deal with null references before they call it.
 */
using System.IO;

using Brimeto.Core.CommonTypes;
using Brimeto.Core.XnpProtocol;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.DeviceCommon
{
    [Data]
    internal class ServiceLogCapabilityChanged : DeviceValueType
    {

        /// <summary>
        /// Capability kind. It goes through the CalrivoSerializeRoot enum helpers rather than a
        /// stream method of its own, and defaults to None.
        /// </summary>
        CapabilityType mType;
        TU16 mCapabilityId;
        TStringA mSerial;
        TStringA mRevision;
        /// <summary>
        /// Error status of the record, serialized the same way as mType; it defaults to Ok.
        /// </summary>
        RequestStatus mErrorType;
        TU16 mErrorCode;
        TStringA mExtraInfo;

        /// <summary>
        /// Reported through Type_Id; ServiceLogHeader and ServiceLogVariableChanged use the
        /// neighbouring values 64623 and 64625.
        /// </summary>
        public const ushort TypeId = 64624;

        /// <summary>
        /// 		Constructor
        ///</summary>
        public ServiceLogCapabilityChanged()
        {
            // The enum fields get explicit starting values, and each wrapper field gets a fresh
            // empty instance, so a default-constructed record has no null fields to compare or
            // serialize.
            mType = CapabilityType.None;
            mCapabilityId = new TU16();
            mSerial = new TStringA();
            mRevision = new TStringA();
            mErrorType = RequestStatus.Ok;
            mErrorCode = new TU16();
            mExtraInfo = new TStringA();

        }

        /// <summary>
        /// 		Contructor with all input parameters
        ///</summary>

        public ServiceLogCapabilityChanged(CapabilityType type, TU16 capabilityId, TStringA serial, TStringA revision, RequestStatus errorType, TU16 errorCode, TStringA extraInfo)
        {
            // Arguments are stored as passed, with no null or range check.
            mType = type;
            mCapabilityId = capabilityId;
            mSerial = serial;
            mRevision = revision;
            mErrorType = errorType;
            mErrorCode = errorCode;
            mExtraInfo = extraInfo;
        }

        public CapabilityType Type
        {
            get
            {
                return mType;
            }
            set
            {
                mType = value;
            }
        }

        public TU16 CapabilityId
        {
            get
            {
                return mCapabilityId;
            }
            set
            {
                mCapabilityId = value;
            }
        }

        public TStringA Serial
        {
            get
            {
                return mSerial;
            }
            set
            {
                mSerial = value;
            }
        }

        public TStringA Revision
        {
            get
            {
                return mRevision;
            }
            set
            {
                mRevision = value;
            }
        }

        public RequestStatus ErrorType
        {
            get
            {
                return mErrorType;
            }
            set
            {
                mErrorType = value;
            }
        }

        public TU16 ErrorCode
        {
            get
            {
                return mErrorCode;
            }
            set
            {
                mErrorCode = value;
            }
        }

        public TStringA ExtraInfo
        {
            get
            {
                return mExtraInfo;
            }
            set
            {
                mExtraInfo = value;
            }
        }

        public override ushort Type_Id
        {

            get
            {
                return TypeId; //ServiceLogCapabilityChanged;
            }
        }

        // Not overriding the method will cause compile warning
        public override int GetHashCode()
        {
            // Every instance hashes to 0, so two records that Equals treats as equal always share
            // a hash code, and hashed collections put all instances in one bucket.
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            ;

            // An object of any other runtime type, a subclass included, goes to base.Equals
            // instead of a field-by-field comparison.
            if (obj.GetType() != typeof(ServiceLogCapabilityChanged))
            {
                return base.Equals(obj);
            }
            ;

            ServiceLogCapabilityChanged typedObj = (ServiceLogCapabilityChanged)obj;

            // Fields are compared in declaration order, and the first mismatch returns false. For
            // example, two records that differ only in mErrorCode pass five checks and fail at the
            // sixth.
            if (mType.Equals(typedObj.mType) == false)
            {
                return false;
            }
            ;
            if (mCapabilityId.Equals(typedObj.mCapabilityId) == false)
            {
                return false;
            }
            ;
            if (mSerial.Equals(typedObj.mSerial) == false)
            {
                return false;
            }
            ;
            if (mRevision.Equals(typedObj.mRevision) == false)
            {
                return false;
            }
            ;
            if (mErrorType.Equals(typedObj.mErrorType) == false)
            {
                return false;
            }
            ;
            if (mErrorCode.Equals(typedObj.mErrorCode) == false)
            {
                return false;
            }
            ;
            if (mExtraInfo.Equals(typedObj.mExtraInfo) == false)
            {
                return false;
            }
            ;
            return true;
        }

        public static bool operator == (ServiceLogCapabilityChanged a, ServiceLogCapabilityChanged b)
        {
            // The casts to object make these null tests reference comparisons instead of recursive
            // calls to this operator.
            if ((((object)a) == null) && (((object) b) == null))
            {
                return true;
            }
            ;

            // When a is null and b is not, the result is false; when b is null and a is not,
            // a.Equals(b) returns false through its own null check.
            if (((object)a) == null)
            {
                return false;
            }
            ;
            return a.Equals(b);
        }

        public static bool operator != (ServiceLogCapabilityChanged a, ServiceLogCapabilityChanged b)
        {
            // Defined as the negation of ==, so it shares the same null handling.
            return !(a == b);
        }


        /// <summary>
        /// Parses the object to BinaryWriter
        /// </summary>
        /// <param name="writer"> Binary stream to write into </param>
        /// <exception cref="System.Exception"/>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The write order is type, id, serial, revision, error type, error code, extra
                // info, and ParseBinaryStream reads in exactly this order.
                CalrivoSerializeRoot.WriteEnum<CapabilityType>(mType, writer);
                this.mCapabilityId.ToBinaryStream(writer);
                this.mSerial.ToBinaryStream(writer);
                this.mRevision.ToBinaryStream(writer);
                CalrivoSerializeRoot.WriteEnum<RequestStatus>(mErrorType, writer);
                this.mErrorCode.ToBinaryStream(writer);
                this.mExtraInfo.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                // Exceptions are rethrown unchanged, and no status is recorded on the writing
                // side.
                throw;
            }
        }

        /// <summary>
        /// Parses binary stream
        /// </summary>
        /// <param name="reader"> Binary stream to parse </param>
        /// <param name="count"> bitsize of data to parse</param>
        /// <exception cref="System.Exception"/>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // The count argument is not used; each read call takes its own field from the
                // stream, and the ReadEnum result is cast back to the enum type.
                mType = (CapabilityType)CalrivoSerializeRoot.ReadEnum<CapabilityType>(reader);
                Brimeto.Types.Globals.UnPack(reader, out mCapabilityId);
                Brimeto.Types.Globals.UnPack(reader, out mSerial);
                Brimeto.Types.Globals.UnPack(reader, out mRevision);
                mErrorType = (RequestStatus)CalrivoSerializeRoot.ReadEnum<RequestStatus>(reader);
                Brimeto.Types.Globals.UnPack(reader, out mErrorCode);
                Brimeto.Types.Globals.UnPack(reader, out mExtraInfo);
                // Parsed becomes Complete only after all seven fields have been read.
                this.Parsed = Types.ParsedStatus.Complete;

            }
            catch (System.Exception)
            {
                // On any failure the record is marked Failed and the exception is rethrown; fields
                // read before the failing one keep their newly read values.
                this.Parsed = Brimeto.Types.ParsedStatus.Failed;
                throw;
            }
        }
    }
}

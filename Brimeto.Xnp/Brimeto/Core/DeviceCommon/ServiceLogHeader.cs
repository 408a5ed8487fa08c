/*
 * Holds the common header of a service-log record (device serial, time stamp, firmware version,
 * severity, a service-log type id and a device type) and converts it to and from a binary stream.
 * ToBinaryStream and ParseBinaryStream handle the six fields in the same fixed order, which is
 * what lets a written header be parsed back, so the two methods must change together. Equals
 * compares all six fields, and the == and != operators add null handling on top of it.
 */
using System.IO;

using Brimeto.Core.CommonTypes;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.DeviceCommon
{
    [Data]
    internal class ServiceLogHeader : DeviceValueType
    {

        /// <summary>
        /// 32-bit device serial, the first field on the wire.
        /// </summary>
        TU32 mDeviceSerial;
        TSyncTime mTimeStamp;
        VersionNumber mFwVersion;
        /// <summary>
        /// The only enum field; it is written and read through CalrivoSerializeRoot rather than a
        /// stream method of its own, and defaults to Info.
        /// </summary>
        Severity mSeverity;
        /// <summary>
        /// A 16-bit id carried in the header. This class stores and serializes it without checking
        /// it against any TypeId constant.
        /// </summary>
        TU16 mServiceLogTypeId;
        TU8 mDeviceType;

        /// <summary>
        /// Reported through Type_Id; it is one below ServiceLogCapabilityChanged's 64624.
        /// </summary>
        public const ushort TypeId = 64623;

        /// <summary>
        /// 		Constructor
        ///</summary>
        public ServiceLogHeader()
        {
            // Each wrapper field starts as a fresh empty instance and severity starts as Info, so
            // a default header has no null fields.
            mDeviceSerial = new TU32();
            mTimeStamp = new TSyncTime();
            mFwVersion = new VersionNumber();
            mSeverity = Severity.Info;
            mServiceLogTypeId = new TU16();
            mDeviceType = new TU8();

        }

        /// <summary>
        /// 		Contructor with all input parameters
        ///</summary>

        public ServiceLogHeader(TU32 deviceSerial,
                            TSyncTime timeStamp,
                            VersionNumber fwVersion,
                            Severity severity,
                            TU16 serviceLogTypeId,
                            TU8 deviceType)
        {
            // Arguments are stored as passed, without checks.
            mDeviceSerial = deviceSerial;
            mTimeStamp = timeStamp;
            mFwVersion = fwVersion;
            mSeverity = severity;
            mServiceLogTypeId = serviceLogTypeId;
            mDeviceType = deviceType;
        }

        public TU32 DeviceSerial
        {
            get
            {
                return mDeviceSerial;
            }
            set
            {
                mDeviceSerial = value;
            }
        }

        public TSyncTime TimeStamp
        {
            get
            {
                return mTimeStamp;
            }
            set
            {
                mTimeStamp = value;
            }
        }

        public VersionNumber FwVersion
        {
            get
            {
                return mFwVersion;
            }
            set
            {
                mFwVersion = value;
            }
        }

        public Severity Severity
        {
            get
            {
                return mSeverity;
            }
            set
            {
                mSeverity = value;
            }
        }

        public TU16 ServiceLogTypeId
        {
            get
            {
                return mServiceLogTypeId;
            }
            set
            {
                mServiceLogTypeId = value;
            }
        }

        public TU8 DeviceType
        {
            get
            {
                return mDeviceType;
            }
            set
            {
                mDeviceType = value;
            }
        }

        public override ushort Type_Id
        {

            get
            {
                return TypeId; //ServiceLogHeader;
            }
        }

        // Not overriding the method will cause compile warning
        public override int GetHashCode()
        {
            // The constant hash of 0 guarantees that any two equal headers share a hash code.
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            ;

            // A different runtime type, subclasses included, falls through to base.Equals.
            if (obj.GetType() != typeof(ServiceLogHeader))
            {
                return base.Equals(obj);
            }
            ;

            ServiceLogHeader typedObj = (ServiceLogHeader)obj;

            // The first mismatch ends the comparison. For example, headers equal in serial and
            // time stamp but with different firmware versions return false at the third check.
            if (mDeviceSerial.Equals(typedObj.mDeviceSerial) == false)
            {
                return false;
            }
            ;
            if (mTimeStamp.Equals(typedObj.mTimeStamp) == false)
            {
                return false;
            }
            ;
            if (mFwVersion.Equals(typedObj.mFwVersion) == false)
            {
                return false;
            }
            ;
            if (mSeverity.Equals(typedObj.mSeverity) == false)
            {
                return false;
            }
            ;
            if (mServiceLogTypeId.Equals(typedObj.mServiceLogTypeId) == false)
            {
                return false;
            }
            ;
            if (mDeviceType.Equals(typedObj.mDeviceType) == false)
            {
                return false;
            }
            ;
            return true;
        }

        public static bool operator == (ServiceLogHeader a, ServiceLogHeader b)
        {
            // The object casts keep these tests from calling this operator recursively.
            if ((((object)a) == null) && (((object) b) == null))
            {
                return true;
            }
            ;

            // A null left side with a non-null right side is unequal; a null right side is caught
            // inside Equals.
            if (((object)a) == null)
            {
                return false;
            }
            ;
            return a.Equals(b);
        }

        public static bool operator != (ServiceLogHeader a, ServiceLogHeader b)
        {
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
                // The wire order is serial, time stamp, firmware version, severity, service-log
                // type id, device type, and ParseBinaryStream reads in the same order.
                this.mDeviceSerial.ToBinaryStream(writer);
                this.mTimeStamp.ToBinaryStream(writer);
                this.mFwVersion.ToBinaryStream(writer);
                CalrivoSerializeRoot.WriteEnum<Severity>(mSeverity, writer);
                this.mServiceLogTypeId.ToBinaryStream(writer);
                this.mDeviceType.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                // Rethrown unchanged; the writing side sets no parsed status.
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
                // count is ignored; the reads themselves decide how much of the stream is
                // consumed.
                Brimeto.Types.Globals.UnPack(reader, out mDeviceSerial);
                Brimeto.Types.Globals.UnPack(reader, out mTimeStamp);
                Brimeto.Types.Globals.UnPack(reader, out mFwVersion);
                mSeverity = (Severity)CalrivoSerializeRoot.ReadEnum<Severity>(reader);
                Brimeto.Types.Globals.UnPack(reader, out mServiceLogTypeId);
                Brimeto.Types.Globals.UnPack(reader, out mDeviceType);
                // Complete is set only after the last field has been read.
                this.Parsed = Types.ParsedStatus.Complete;

            }
            catch (System.Exception)
            {
                // Any failure marks the header Failed and rethrows; earlier fields keep the values
                // already read.
                this.Parsed = Brimeto.Types.ParsedStatus.Failed;
                throw;
            }
        }
    }
}

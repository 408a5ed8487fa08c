/*
 * Holds a service-log record that reports a variable change (one TVariable plus an extra-info
 * string) and converts it to and from a binary stream. Both stream methods handle the variable
 * first and the string second, so they must change together. Equals compares both fields, and the
 * == and != operators handle null references before calling it.
 */
using System.IO;

using Brimeto.Core.Variables;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.DeviceCommon
{
    [Data]
    internal class ServiceLogVariableChanged : DeviceValueType
    {

        /// <summary>
        /// Variable payload, written through its own ToBinaryStream and read back with
        /// Globals.UnPack.
        /// </summary>
        TVariable mVariable;
        /// <summary>
        /// Free-form text that follows the variable on the wire.
        /// </summary>
        TStringA mExtraInfo;

        /// <summary>
        /// Reported through Type_Id; it is one above ServiceLogCapabilityChanged's 64624.
        /// </summary>
        public const ushort TypeId = 64625;

        /// <summary>
        /// 		Constructor
        ///</summary>
        public ServiceLogVariableChanged()
        {
            // Both fields start as fresh empty instances, so a default record has no null fields.
            mVariable = new TVariable();
            mExtraInfo = new TStringA();

        }

        /// <summary>
        /// 		Contructor with all input parameters
        ///</summary>

        public ServiceLogVariableChanged(TVariable variable, TStringA extraInfo)
        {
            // Arguments are stored as passed, with no null check.
            mVariable = variable;
            mExtraInfo = extraInfo;
        }

        public TVariable Variable
        {
            get
            {
                return mVariable;
            }
            set
            {
                mVariable = value;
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
                return TypeId; //ServiceLogVariableChanged;
            }
        }

        // Not overriding the method will cause compile warning
        public override int GetHashCode()
        {
            // The constant hash of 0 is consistent with Equals for any pair of equal records.
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            ;

            // Other runtime types, subclasses included, go to base.Equals.
            if (obj.GetType() != typeof(ServiceLogVariableChanged))
            {
                return base.Equals(obj);
            }
            ;

            ServiceLogVariableChanged typedObj = (ServiceLogVariableChanged)obj;

            // The variable is compared first. For example, a record with the same variable but
            // different extra info fails at the second check.
            if (mVariable.Equals(typedObj.mVariable) == false)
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

        public static bool operator == (ServiceLogVariableChanged a, ServiceLogVariableChanged b)
        {
            // The object casts avoid recursive calls to this operator; two null references count
            // as equal.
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

        public static bool operator != (ServiceLogVariableChanged a, ServiceLogVariableChanged b)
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
                // The variable is written before the extra info, and ParseBinaryStream reads in
                // this same order.
                this.mVariable.ToBinaryStream(writer);
                this.mExtraInfo.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                // Rethrown unchanged; writing sets no parsed status.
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
                // count is not used; each UnPack call reads only its own field.
                Brimeto.Types.Globals.UnPack(reader, out mVariable);
                Brimeto.Types.Globals.UnPack(reader, out mExtraInfo);
                // Complete is set only after both fields have been read.
                this.Parsed = Types.ParsedStatus.Complete;

            }
            catch (System.Exception)
            {
                // A failure marks the record Failed and rethrows; a variable read before the
                // failure keeps its new value.
                this.Parsed = Brimeto.Types.ParsedStatus.Failed;
                throw;
            }
        }
    }
}

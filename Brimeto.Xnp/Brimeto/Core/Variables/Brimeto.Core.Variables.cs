using System;
using System.ComponentModel;
using Brimeto.Core;
using Brimeto.Core.CommonDiagnostics;
using Brimeto.Core.CommonTypes;
using Brimeto.Core.Supervisor;
using Brimeto.Core.Variables;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.Variables
{
    // Request 'PVarGet' = '234'
    /// <summary>
    /// Class representing ' PVarGet' Response.
    /// </summary>
    [Response]
    internal class PVarGet_Response : DeviceResponse<PVarGet_Response>
    {
        /// <summary> 
        /// Identifier of 'PVarGet' is 234.
        /// </summary>
        public const Byte Id = 234;
        #region Private Members Variables

        /// <summary>
        /// This class has no ParseBinaryStream override of its own. How an incoming PVarGet frame
        /// fills these fields therefore depends on the base class, not on this file.
        /// </summary>
        private TSyncTime storeTime;

        private TU16 category;

        /// <summary>
        /// The field name ends with an underscore, while the public property over it is called
        /// Variable.
        /// </summary>
        private TVariable variable_;

        #endregion // Private Members Variables

        /// <summary>
        /// Default PVarGet_Response Constructor
        /// </summary>
        public PVarGet_Response()
        {
            // Every field starts as a non-null default instance, so ToBinaryStream can run on a
            // freshly constructed response without dereferencing null.
            this.storeTime = new TSyncTime();
            this.category = new TU16();
            this.variable_ = new TVariable();
        }

        /// <summary>
        /// PVarGet_Response Constructor with specified parameter
        /// </summary>
        /// <param name='storeTime'>StoreTime of PVarGet</param>
        /// <param name='category'>Category of PVarGet</param>
        /// <param name='variable'>Variable of PVarGet</param>
        public PVarGet_Response(TSyncTime storeTime, TU16 category,
            TVariable variable)
        {
            // The arguments are stored as given, with no null check. A null argument only fails
            // later, when ToBinaryStream calls a method on that field.
            this.storeTime = storeTime;
            this.category = category;
            this.variable_ = variable;
        }

        #region Properties

        /// <summary>
        /// StoreTime Property of PVarGet
        /// </summary>
        public TSyncTime StoreTime
        {
            get { return storeTime; }
            set { storeTime = value; }
        }


        /// <summary>
        /// Category Property of PVarGet
        /// </summary>
        public TU16 Category
        {
            get { return category; }
            set { category = value; }
        }

        /// <summary>
        /// Variable Property of PVarGet
        /// </summary>
        public TVariable Variable
        {
            get { return variable_; }
            set { variable_ = value; }
        }

        ///<summary>
        ///  Get flag identifier of PVarGet
        ///  true  - if this device is for internal
        ///  false - if this device is not for internal
        ///</summary>
        [DefaultValue(false)]
        public override Boolean IsInternal
        {
            get { return false; }
        }

        ///<summary>
        /// Identifier of PVarGet
        ///</summary>
        public override Byte Func_Id
        {
            get { return 234; }
        }

        ///<summary>
        /// Name of PVarGet
        ///</summary>
        public override String Func_Name
        {
            get { return "PVarGet"; }
        }

        ///<summary>
        /// Interface Identifier of PVarGet
        ///</summary>
        public override Byte Func_InterfaceId
        {
            // Every message in this file reports interface 25, and so do the two test variables.
            // Together with Func_Id, this value identifies the message.
            get { return 25; }
        }

        ///<summary>
        /// Default Response timeout of PVarGet
        ///</summary>
        public override TU16 DefaultTimeOut
        {
            // The same timeout value of 2 is returned by every message in this file.
            get { return 2; }
        }

        ///<summary>
        /// Creating PVarGet_Response class instance from PVarGet_Response stream
        ///</summary>
        ///<remarks>
        ///<para>Retrieve Persistent Variable.</para>
        ///</remarks>
        ///<param name="writer"> Stream containing PVarGet_Response device class instance</param>
        ///<exception>When Invalid or Improper PVarGet_Response Response Stream</exception>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // Fields are written in the order storeTime, category, variable. A reader must
                // take them in the same order, because nothing in the stream marks where one field
                // ends and the next begins.
                storeTime.ToBinaryStream(writer);
                category.ToBinaryStream(writer);
                variable_.ToBinaryStream(writer);
            }
            catch
            {
                // A bare throw rethrows the exception with its original stack trace. The try block
                // itself has no other effect.
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out storeTime);
                Globals.UnPack(reader, out category);
                Globals.UnPack(reader, out variable_);
                Parsed = ParsedStatus.Complete;
            }
            catch (System.Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }


        #endregion // Properties

        #region ToString

        #region HeaderToString

        #endregion // End of HeaderToString

        #region PayloadToString

        #endregion //End of PayloadToString
        #endregion
    } // End of Class PVarGet_Response


    // Request 'PVarClear' = '235'
    /// <summary>
    /// <para>Class representing ' PVarClear' Request </para>
    /// </summary>
    [Request]
    internal class PVarClear_Request : DeviceRequest<PVarClear_Request>
    {
        /// <summary> 
        /// Identifier of 'PVarClear' is 235.
        /// </summary>
        public const Byte Id = 235;

        #region Private Members Variables

        /// <summary>
        /// Field type TArray&lt;TU16&gt; differs from the property type TU16[]. The property
        /// compiles only because conversions between TArray&lt;TU16&gt; and TU16[] exist in TArray.
        /// </summary>
        private TArray<TU16> variableIdList;

        #endregion // Private Members Variables

        /// <summary>
        /// Default PVarClear_Request Constructor
        /// </summary>
        public PVarClear_Request()
            : base()
        {
            // The default list is empty. Serialising a fresh request therefore writes an empty id
            // list, and what the receiver does with an empty clear list cannot be seen from this
            // code.
            this.variableIdList = new TArray<TU16>();
        }

        /// <summary>
        /// PVarClear_Request Constructor with specified parameter
        /// </summary>
        /// <param name='variableIdList'>VariableIdList of PVarClear</param>
        public PVarClear_Request(TArray<TU16> variableIdList)
            : base()
        {
            this.variableIdList = variableIdList;
        }

        #region Properties

        /// <summary>
        /// VariableIdList Property of PVarClear
        /// </summary>
        public TU16[] VariableIdList
        {
            // Both directions of this property depend on those conversions: reading it converts
            // the list to an array, and assigning it converts an array back to the list.
            get { return variableIdList; }
            set { variableIdList = value; }
        }

        ///<summary>
        ///  Get flag identifier of PVarClear
        ///  true  - if this device is for internal
        ///  false - if this device is not for internal
        ///</summary>
        [DefaultValue(false)]
        public override Boolean IsInternal
        {
            get { return false; }
        }

        ///<summary>
        /// Identifier of PVarClear
        ///</summary>
        public override Byte Func_Id
        {
            get { return 235; }
        }

        ///<summary>
        /// Name of PVarClear
        ///</summary>
        public override String Func_Name
        {
            get { return "PVarClear"; }
        }

        ///<summary>
        /// Interface Identifier of PVarClear
        ///</summary>
        public override Byte Func_InterfaceId
        {
            get { return 25; }
        }

        ///<summary>
        /// Default Response timeout of PVarClear
        ///</summary>
        public override TU16 DefaultTimeOut
        {
            get { return 2; }
        }


        ///<summary>
        /// Retrieving Processing of PVarClear_Request Stream
        ///</summary>
        ///<remarks>
        ///<para>Function:   Clear Persistent Variables.</para>
        ///<para>Use this to clear specific persistent variables.</para>
        ///</remarks>
        ///<returns>PVarClear_Request Class Instance</returns>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The whole payload is the id list as TArray<TU16> writes it, so the array's own
                // encoding decides how the length is carried on the wire.
                variableIdList.ToBinaryStream(writer);
            }
            catch
            {
                throw;
            }
        }
        ///<summary>
        /// UnPacking of PVarClear_Request Instance
        /// </summary>
        /// <param name="reader"> BitArray Instance</param>
        /// <param name="count"> Reader position</param>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // Parsing reads exactly one TArray<TU16>. The count parameter is not used here.
                Globals.UnPack<TArray<TU16>>(reader, out variableIdList);
                // Complete is set only after UnPack returns without throwing.
                Parsed = ParsedStatus.Complete;
            }
            catch
            {
                // The status is set before rethrowing, so an exception from UnPack leaves Parsed
                // at Failed.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion // Properties

        #region ToString

        #region HeaderToString

        #endregion // End of HeaderToString        

        #region PayloadToString

        #endregion // End of PayloadoString

        #endregion

    } // End of Class PVarClear_Request


    // Request 'PVarClear' = '235'
    /// <summary>
    /// <para>Class representing ' PVarClear' Response</para>
    /// </summary>
    [Response]
    internal class PVarClear_Response : DeviceResponse<PVarClear_Response>
    {
        /// <summary> 
        /// Identifier of 'PVarClear' is 235.
        /// </summary>
        public const Byte Id = 235;

        /// <summary>
        /// Default PVarClear_Response Constructor
        /// </summary>
        public PVarClear_Response()
        {
        }

        #region Properties

        ///<summary>
        ///  Get flag identifier of PVarClear
        ///  true  - if this device is for internal
        ///  false - if this device is not for internal
        ///</summary>
        [DefaultValue(false)]
        public override Boolean IsInternal
        {
            get { return false; }
        }

        ///<summary>
        /// Identifier of PVarClear
        ///</summary>
        public override Byte Func_Id
        {
            get { return 235; }
        }

        ///<summary>
        /// Name of PVarClear
        ///</summary>
        public override String Func_Name
        {
            get { return "PVarClear"; }
        }

        ///<summary>
        /// Interface Identifier of PVarClear
        ///</summary>
        public override Byte Func_InterfaceId
        {
            get { return 25; }
        }

        ///<summary>
        /// Default Response timeout of PVarClear
        ///</summary>
        public override TU16 DefaultTimeOut
        {
            get { return 2; }
        }

        ///<summary>
        /// Creating PVarClear_Response class instance from PVarClear_Response stream
        ///</summary>
        ///<remarks>
        ///<para>Function: Clear Persistent Variables.</para>
        ///</remarks>
        ///<param name="writer"> Stream containing PVarClear_Response device class instance</param>
        ///<exception>When Invalid or Improper PVarClear_Response Response Stream</exception>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
        }

        ///<summary>
        /// UnPacking of PVarClear_Response Instance
        /// </summary>
        /// <param name="reader"> BitArray Instance</param>
        /// <param name="count"> Reader position</param>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            // This response has no payload, so parsing reads nothing and always ends with Parsed
            // set to Complete.
            try
            {
                Parsed = ParsedStatus.Complete;
            }
            catch
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion // Properties

        #region ToString

        #region HeaderToString

        #endregion // End of HeaderToString        

        #region PayloadToString

        #endregion // End of PayloadoString

        #endregion
    } // End of Class PVarClear_Response


    // Request 'PVarStore' = '236'
    /// <summary>
    /// <para>Class representing ' PVarStore' Request </para>
    /// </summary>
    [Request]
    internal class PVarStore_Request : DeviceRequest<PVarStore_Request>
    {
        /// <summary> 
        /// Identifier of 'PVarStore' is 236.
        /// </summary>
        public const Byte Id = 236;

        #region Private Members Variables

        /// <summary>
        /// Each element is a full TVariable. The size of the payload is therefore the sum of
        /// whatever each variable writes.
        /// </summary>
        private TArray<TVariable> variableList;

        #endregion // Private Members Variables

        /// <summary>
        /// Default PVarStore_Request Constructor
        /// </summary>
        public PVarStore_Request()
            : base()
        {
            // A fresh request holds an empty variable list, not null.
            this.variableList = new TArray<TVariable>();
        }

        /// <summary>
        /// PVarStore_Request Constructor with specified parameter
        /// </summary>
        /// <param name='variableList'>VariableList of PVarStore</param>
        public PVarStore_Request(TArray<TVariable> variableList)
            : base()
        {
            this.variableList = variableList;
        }

        #region Properties

        /// <summary>
        /// VariableList Property of PVarStore
        /// </summary>
        public TVariable[] VariableList
        {
            get { return variableList; }
            set { variableList = value; }
        }

        ///<summary>
        ///  Get flag identifier of PVarStore
        ///  true  - if this device is for internal
        ///  false - if this device is not for internal
        ///</summary>
        [DefaultValue(false)]
        public override Boolean IsInternal
        {
            get { return false; }
        }

        ///<summary>
        /// Identifier of PVarStore
        ///</summary>
        public override Byte Func_Id
        {
            get { return 236; }
        }

        ///<summary>
        /// Name of PVarStore
        ///</summary>
        public override String Func_Name
        {
            get { return "PVarStore"; }
        }

        ///<summary>
        /// Interface Identifier of PVarStore
        ///</summary>
        public override Byte Func_InterfaceId
        {
            get { return 25; }
        }

        ///<summary>
        /// Default Response timeout of PVarStore
        ///</summary>
        public override TU16 DefaultTimeOut
        {
            get { return 2; }
        }


        ///<summary>
        /// Retrieving Processing of PVarStore_Request Stream
        ///</summary>
        ///<remarks>
        ///<para>Function: Save Persistent Variables.</para>
        ///<para>Use this to save specific persistent variables.</para>
        ///</remarks>
        ///<returns>PVarStore_Request Class Instance</returns>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The list is written as one TArray<TVariable>, and ParseBinaryStream reads it
                // back with that same type.
                variableList.ToBinaryStream(writer);
            }
            catch
            {
                throw;
            }
        }
        ///<summary>
        /// UnPacking of PVarStore_Request Instance
        /// </summary>
        /// <param name="reader"> BitArray Instance</param>
        /// <param name="count"> Reader position</param>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // The variable list is replaced wholesale by a new instance from UnPack.
                Globals.UnPack<TArray<TVariable>>(reader, out variableList);
                Parsed = ParsedStatus.Complete;
            }
            catch
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion // Properties

        #region ToString

        #region HeaderToString

        #endregion // End of HeaderToString        

        #region PayloadToString

        #endregion // End of PayloadoString

        #endregion

    } // End of Class PVarStore_Request


    // Request 'PVarStore' = '236'
    /// <summary>
    /// <para>Class representing ' PVarStore' Response</para>
    /// </summary>
    [Response]
    internal class PVarStore_Response : DeviceResponse<PVarStore_Response>
    {
        /// <summary> 
        /// Identifier of 'PVarStore' is 236.
        /// </summary>
        public const Byte Id = 236;

        /// <summary>
        /// Default PVarStore_Response Constructor
        /// </summary>
        public PVarStore_Response()
        {
        }

        #region Properties

        ///<summary>
        ///  Get flag identifier of PVarStore
        ///  true  - if this device is for internal
        ///  false - if this device is not for internal
        ///</summary>
        [DefaultValue(false)]
        public override Boolean IsInternal
        {
            get { return false; }
        }

        ///<summary>
        /// Identifier of PVarStore
        ///</summary>
        public override Byte Func_Id
        {
            get { return 236; }
        }

        ///<summary>
        /// Name of PVarStore
        ///</summary>
        public override String Func_Name
        {
            get { return "PVarStore"; }
        }

        ///<summary>
        /// Interface Identifier of PVarStore
        ///</summary>
        public override Byte Func_InterfaceId
        {
            get { return 25; }
        }

        ///<summary>
        /// Default Response timeout of PVarStore
        ///</summary>
        public override TU16 DefaultTimeOut
        {
            get { return 2; }
        }

        ///<summary>
        /// Creating PVarStore_Response class instance from PVarStore_Response stream
        ///</summary>
        ///<remarks>
        ///<para>Function: Save Persistent Variables.</para>
        ///</remarks>
        ///<param name="writer"> Stream containing PVarStore_Response device class instance</param>
        ///<exception>When Invalid or Improper PVarStore_Response Response Stream</exception>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
        }

        ///<summary>
        /// UnPacking of PVarStore_Response Instance
        /// </summary>
        /// <param name="reader"> BitArray Instance</param>
        /// <param name="count"> Reader position</param>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // This is an acknowledgement-only response: no bytes are consumed and Parsed is
                // always Complete.
                Parsed = ParsedStatus.Complete;
            }
            catch
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion // Properties

        #region ToString

        #region HeaderToString

        #endregion // End of HeaderToString        

        #region PayloadToString

        #endregion // End of PayloadoString

        #endregion
    } // End of Class PVarStore_Response


    // Request 'TVarGetIdList' = '237'
    /// <summary>
    /// Class representing ' TVarGetIdList' Request.
    /// </summary>
    [Request]
    internal class TVarGetIdList_Request : DeviceRequest<TVarGetIdList_Request>
    {
        /// <summary> 
        /// Identifier of 'TVarGetIdList' is 237.
        /// </summary>
        public const Byte Id = 237;
        #region Private Members Variables

        /// <summary>
        /// The only payload of this request is a single 16-bit category.
        /// </summary>
        private TU16 category;

        #endregion // Private Members Variables

        /// <summary>
        /// Default TVarGetIdList_Request Constructor
        /// </summary>
        public TVarGetIdList_Request()
            : base()
        {
            // A default TU16 is sent if no category is assigned.
            this.category = new TU16();
        }

        /// <summary>
        /// TVarGetIdList_Request Constructor with specified parameter
        /// </summary>
        /// <param name='category'>Category of TVarGetIdList</param>
        public TVarGetIdList_Request(TU16 category)
            : base()
        {
            this.category = category;
        }

        #region Properties

        /// <summary>
        /// Category Property of TVarGetIdList
        /// </summary>
        public TU16 Category
        {
            get { return category; }
            set { category = value; }
        }

        ///<summary>
        ///  Get flag identifier of TVarGetIdList
        ///  true  - if this device is for internal
        ///  false - if this device is not for internal
        ///</summary>
        [DefaultValue(false)]
        public override Boolean IsInternal
        {
            get { return false; }
        }

        ///<summary>
        /// Identifier of TVarGetIdList
        ///</summary>
        public override Byte Func_Id
        {
            get { return 237; }
        }

        ///<summary>
        /// Name of TVarGetIdList
        ///</summary>
        public override String Func_Name
        {
            get { return "TVarGetIdList"; }
        }

        ///<summary>
        /// Interface Identifier of TVarGetIdList
        ///</summary>
        public override Byte Func_InterfaceId
        {
            get { return 25; }
        }

        ///<summary>
        /// Default Response timeout of TVarGetIdList
        ///</summary>
        public override TU16 DefaultTimeOut
        {
            get { return 2; }
        }


        ///<summary>
        /// Retrieving Processing of TVarGetIdList_Request Stream
        ///</summary>
        ///<remarks>
        ///<para>Function:   Return the identifiers of all runtime variables in a given category.</para>
        ///</remarks>
        ///<returns>TVarGetIdList_Request Class Instance</returns>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The payload is exactly one TU16, matching the single UnPack call in
                // ParseBinaryStream.
                category.ToBinaryStream(writer);
            }
            catch
            {
                throw;
            }
        }
        ///<summary>
        /// UnPacking of TVarGetIdList_Request Instance
        /// </summary>
        /// <param name="reader"> BitArray Instance</param>
        /// <param name="count"> Reader position</param>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // Exactly one TU16 is read. Any extra bytes in the frame are left unread.
                Globals.UnPack<TU16>(reader, out category);
                Parsed = ParsedStatus.Complete;
            }
            catch
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion // Properties

        #region ToString

        #region HeaderToString

        #endregion // End of HeaderToString        

        #region PayloadToString

        #endregion // End of PayloadoString

        #endregion

    } // End of Class TVarGetIdList_Request


    // Request 'TVarGetIdList' = '237'
    /// <summary>
    /// Class representing ' TVarGetIdList' Response.
    /// </summary>
    [Response]
    internal class TVarGetIdList_Response : DeviceResponse<TVarGetIdList_Response>
    {
        /// <summary> 
        /// Identifier of 'TVarGetIdList' is 237.
        /// </summary>
        public const Byte Id = 237;
        #region Private Members Variables

        /// <summary>
        /// This holds the ids returned for the requested category. It uses the same
        /// TArray&lt;TU16&gt; layout as the clear requests.
        /// </summary>
        private TArray<TU16> variableIds;

        #endregion // Private Members Variables

        /// <summary>
        /// Default TVarGetIdList_Response Constructor
        /// </summary>
        public TVarGetIdList_Response()
        {
            // The list starts empty, so a response that was never parsed still serialises as an
            // empty list.
            this.variableIds = new TArray<TU16>();
        }

        /// <summary>
        /// TVarGetIdList_Response Constructor with specified parameter
        /// </summary>
        /// <param name='variableIds'>VariableIds of TVarGetIdList</param>
        public TVarGetIdList_Response(TArray<TU16> variableIds)
        {
            this.variableIds = variableIds;
        }

        #region Properties

        /// <summary>
        /// VariableIds Property of TVarGetIdList
        /// </summary>
        public TU16[] VariableIds
        {
            // As in the other list messages, the getter and setter convert between TArray<TU16>
            // and a plain array.
            get { return variableIds; }
            set { variableIds = value; }
        }

        ///<summary>
        ///  Get flag identifier of TVarGetIdList
        ///  true  - if this device is for internal
        ///  false - if this device is not for internal
        ///</summary>
        [DefaultValue(false)]
        public override Boolean IsInternal
        {
            get { return false; }
        }

        ///<summary>
        /// Identifier of TVarGetIdList
        ///</summary>
        public override Byte Func_Id
        {
            get { return 237; }
        }

        ///<summary>
        /// Name of TVarGetIdList
        ///</summary>
        public override String Func_Name
        {
            get { return "TVarGetIdList"; }
        }

        ///<summary>
        /// Interface Identifier of TVarGetIdList
        ///</summary>
        public override Byte Func_InterfaceId
        {
            get { return 25; }
        }

        ///<summary>
        /// Default Response timeout of TVarGetIdList
        ///</summary>
        public override TU16 DefaultTimeOut
        {
            get { return 2; }
        }

        ///<summary>
        /// Creating TVarGetIdList_Response class instance from TVarGetIdList_Response stream
        ///</summary>
        ///<remarks>
        ///<para>Function: Return the identifiers of all archive variables in a given category.</para>
        ///</remarks>
        ///<param name="writer"> Stream containing TVarGetIdList_Response device class instance</param>
        ///<exception>When Invalid or Improper TVarGetIdList_Response Response Stream</exception>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The ids are written in the same layout that ParseBinaryStream reads.
                variableIds.ToBinaryStream(writer);
            }
            catch
            {
                throw;
            }
        }

        ///<summary>
        /// UnPacking of TVarGetIdList_Response Instance
        /// </summary>
        /// <param name="reader"> BitArray Instance</param>
        /// <param name="count"> Reader position</param>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // The count parameter is ignored. The array's own encoding determines how many ids
                // are read.
                Globals.UnPack<TArray<TU16>>(reader, out variableIds);
                Parsed = ParsedStatus.Complete;
            }
            catch
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion // Properties

        #region ToString

        #region HeaderToString

        #endregion // End of HeaderToString        

        #region PayloadToString

        #endregion // End of PayloadoString

        #endregion
    } // End of Class TVarGetIdList_Response


    // Request 'PtVarClearCommit' = '238'
    /// <summary>
    /// <para>Class representing ' PtVarClearCommit' Request </para>
    /// </summary>
    [Request]
    internal class PtVarClearCommit_Request : DeviceRequest<PtVarClearCommit_Request>
    {
        /// <summary> 
        /// Identifier of 'PtVarClearCommit' is 238.
        /// </summary>
        public const Byte Id = 238;

        #region Private Members Variables

        /// <summary>
        /// This uses the same id list layout as PVarClear_Request. Only Func_Id tells the two
        /// messages apart.
        /// </summary>
        private TArray<TU16> variableIdList;

        #endregion // Private Members Variables

        /// <summary>
        /// Default PtVarClearCommit_Request Constructor
        /// </summary>
        public PtVarClearCommit_Request()
            : base()
        {
            this.variableIdList = new TArray<TU16>();
        }

        /// <summary>
        /// PtVarClearCommit_Request Constructor with specified parameter
        /// </summary>
        /// <param name='variableIdList'>VariableIdList of PtVarClearCommit</param>
        public PtVarClearCommit_Request(TArray<TU16> variableIdList)
            : base()
        {
            this.variableIdList = variableIdList;
        }

        #region Properties

        /// <summary>
        /// VariableIdList Property of PtVarClearCommit
        /// </summary>
        public TU16[] VariableIdList
        {
            get { return variableIdList; }
            set { variableIdList = value; }
        }

        ///<summary>
        ///  Get flag identifier of PtVarClearCommit
        ///  true  - if this device is for internal
        ///  false - if this device is not for internal
        ///</summary>
        [DefaultValue(false)]
        public override Boolean IsInternal
        {
            get { return false; }
        }

        ///<summary>
        /// Identifier of PtVarClearCommit
        ///</summary>
        public override Byte Func_Id
        {
            get { return 238; }
        }

        ///<summary>
        /// Name of PtVarClearCommit
        ///</summary>
        public override String Func_Name
        {
            get { return "PtVarClearCommit"; }
        }

        ///<summary>
        /// Interface Identifier of PtVarClearCommit
        ///</summary>
        public override Byte Func_InterfaceId
        {
            get { return 25; }
        }

        ///<summary>
        /// Default Response timeout of PtVarClearCommit
        ///</summary>
        public override TU16 DefaultTimeOut
        {
            get { return 2; }
        }


        ///<summary>
        /// Retrieving Processing of PtVarClearCommit_Request Stream
        ///</summary>
        ///<remarks>
        ///<para>Function:   Clear Persistent Variables and Commit to Flash Immediately.</para>
        ///<para>Use this to clear specific persistent variables and then immediately commit to flash.</para>
        ///</remarks>
        ///<returns>PtVarClearCommit_Request Class Instance</returns>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The payload bytes are identical to PVarClear for the same ids.
                variableIdList.ToBinaryStream(writer);
            }
            catch
            {
                throw;
            }
        }
        ///<summary>
        /// UnPacking of PtVarClearCommit_Request Instance
        /// </summary>
        /// <param name="reader"> BitArray Instance</param>
        /// <param name="count"> Reader position</param>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // The whole id list is replaced from the reader.
                Globals.UnPack<TArray<TU16>>(reader, out variableIdList);
                Parsed = ParsedStatus.Complete;
            }
            catch
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion // Properties

        #region ToString

        #region HeaderToString

        #endregion // End of HeaderToString        

        #region PayloadToString

        #endregion // End of PayloadoString

        #endregion

    } // End of Class PtVarClearCommit_Request


    // Request 'PtVarClearCommit' = '238'
    /// <summary>
    /// <para>Class representing ' PtVarClearCommit' Response</para>
    /// </summary>
    [Response]
    internal class PtVarClearCommit_Response : DeviceResponse<PtVarClearCommit_Response>
    {
        /// <summary> 
        /// Identifier of 'PtVarClearCommit' is 238.
        /// </summary>
        public const Byte Id = 238;

        /// <summary>
        /// Default PtVarClearCommit_Response Constructor
        /// </summary>
        public PtVarClearCommit_Response()
        {
        }

        #region Properties

        ///<summary>
        ///  Get flag identifier of PtVarClearCommit
        ///  true  - if this device is for internal
        ///  false - if this device is not for internal
        ///</summary>
        [DefaultValue(false)]
        public override Boolean IsInternal
        {
            get { return false; }
        }

        ///<summary>
        /// Identifier of PtVarClearCommit
        ///</summary>
        public override Byte Func_Id
        {
            get { return 238; }
        }

        ///<summary>
        /// Name of PtVarClearCommit
        ///</summary>
        public override String Func_Name
        {
            get { return "PtVarClearCommit"; }
        }

        ///<summary>
        /// Interface Identifier of PtVarClearCommit
        ///</summary>
        public override Byte Func_InterfaceId
        {
            get { return 25; }
        }

        ///<summary>
        /// Default Response timeout of PtVarClearCommit
        ///</summary>
        public override TU16 DefaultTimeOut
        {
            get { return 2; }
        }

        ///<summary>
        /// Creating PtVarClearCommit_Response class instance from PtVarClearCommit_Response stream
        ///</summary>
        ///<remarks>
        ///<para>Function:  Clear Persistent Variables and Commit to Flash Immediately.</para>
        ///</remarks>
        ///<param name="writer"> Stream containing PtVarClearCommit_Response device class instance</param>
        ///<exception>When Invalid or Improper PtVarClearCommit_Response Response Stream</exception>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
        }

        ///<summary>
        /// UnPacking of PtVarClearCommit_Response Instance
        /// </summary>
        /// <param name="reader"> BitArray Instance</param>
        /// <param name="count"> Reader position</param>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // There is no payload to read, so parsing always reports Complete.
                Parsed = ParsedStatus.Complete;
            }
            catch
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion // Properties

        #region ToString

        #region HeaderToString

        #endregion // End of HeaderToString        

        #region PayloadToString

        #endregion // End of PayloadoString

        #endregion
    } // End of Class PtVarClearCommit_Response


    // Request 'TVarGet' = '239'
    /// <summary>
    /// Class representing ' TVarGet' Request.
    /// </summary>
    [Request]
    internal class TVarGet_Request : DeviceRequest<TVarGet_Request>
    {
        /// <summary> 
        /// Identifier of 'TVarGet' is 239.
        /// </summary>
        public const Byte Id = 239;
        #region Private Members Variables

        /// <summary>
        /// A single 16-bit id selects the variable to fetch.
        /// </summary>
        private TU16 variableId;

        #endregion // Private Members Variables

        /// <summary>
        /// Default TVarGet_Request Constructor
        /// </summary>
        public TVarGet_Request()
            : base()
        {
            // A default TU16 is sent if no id is assigned.
            this.variableId = new TU16();
        }

        /// <summary>
        /// TVarGet_Request Constructor with specified parameter
        /// </summary>
        /// <param name='variableId'>VariableId of TVarGet</param>
        public TVarGet_Request(TU16 variableId)
            : base()
        {
            this.variableId = variableId;
        }

        #region Properties

        /// <summary>
        /// VariableId Property of TVarGet
        /// </summary>
        public TU16 VariableId
        {
            get { return variableId; }
            set { variableId = value; }
        }

        ///<summary>
        ///  Get flag identifier of TVarGet
        ///  true  - if this device is for internal
        ///  false - if this device is not for internal
        ///</summary>
        [DefaultValue(false)]
        public override Boolean IsInternal
        {
            get { return false; }
        }

        ///<summary>
        /// Identifier of TVarGet
        ///</summary>
        public override Byte Func_Id
        {
            get { return 239; }
        }

        ///<summary>
        /// Name of TVarGet
        ///</summary>
        public override String Func_Name
        {
            get { return "TVarGet"; }
        }

        ///<summary>
        /// Interface Identifier of TVarGet
        ///</summary>
        public override Byte Func_InterfaceId
        {
            get { return 25; }
        }

        ///<summary>
        /// Default Response timeout of TVarGet
        ///</summary>
        public override TU16 DefaultTimeOut
        {
            get { return 2; }
        }


        ///<summary>
        /// Retrieving Processing of TVarGet_Request Stream
        ///</summary>
        ///<remarks>
        ///<para>Function:   Get the data of an archive variable from the device.</para>
        ///</remarks>
        ///<returns>TVarGet_Request Class Instance</returns>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                variableId.ToBinaryStream(writer);
            }
            catch
            {
                throw;
            }
        }
        ///<summary>
        /// UnPacking of TVarGet_Request Instance
        /// </summary>
        /// <param name="reader"> BitArray Instance</param>
        /// <param name="count"> Reader position</param>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // One TU16 is read. The count parameter is unused.
                Globals.UnPack<TU16>(reader, out variableId);
                Parsed = ParsedStatus.Complete;
            }
            catch
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion // Properties

        #region ToString

        #region HeaderToString

        #endregion // End of HeaderToString        

        #region PayloadToString

        #endregion // End of PayloadoString

        #endregion

    } // End of Class TVarGet_Request


    // Request 'TVarGet' = '239'
    /// <summary>
    /// Class representing ' TVarGet' Response.
    /// </summary>
    [Response]
    internal class TVarGet_Response : DeviceResponse<TVarGet_Response>
    {
        /// <summary> 
        /// Identifier of 'TVarGet' is 239.
        /// </summary>
        public const Byte Id = 239;
        #region Private Members Variables

        /// <summary>
        /// This response has the same field layout as PVarGet_Response: time, category, then
        /// variable.
        /// </summary>
        private TSyncTime storeTime;

        private TU16 category;

        private TVariable variable_;

        #endregion // Private Members Variables

        /// <summary>
        /// Default TVarGet_Response Constructor
        /// </summary>
        public TVarGet_Response()
        {
            this.storeTime = new TSyncTime();
            this.category = new TU16();
            this.variable_ = new TVariable();
        }

        /// <summary>
        /// TVarGet_Response Constructor with specified parameter
        /// </summary>
        /// <param name='storeTime'>StoreTime of TVarGet</param>
        /// <param name='category'>Category of TVarGet</param>
        /// <param name='variable'>Variable of TVarGet</param>
        public TVarGet_Response(TSyncTime storeTime, TU16 category,
            TVariable variable)
        {
            // The arguments are stored as given, without null checks.
            this.storeTime = storeTime;
            this.category = category;
            this.variable_ = variable;
        }

        #region Properties

        /// <summary>
        /// StoreTime Property of TVarGet
        /// </summary>
        public TSyncTime StoreTime
        {
            get { return storeTime; }
            set { storeTime = value; }
        }


        /// <summary>
        /// Category Property of TVarGet
        /// </summary>
        public TU16 Category
        {
            get { return category; }
            set { category = value; }
        }

        /// <summary>
        /// Variable Property of TVarGet
        /// </summary>
        public TVariable Variable
        {
            get { return variable_; }
            set { variable_ = value; }
        }

        ///<summary>
        ///  Get flag identifier of TVarGet
        ///  true  - if this device is for internal
        ///  false - if this device is not for internal
        ///</summary>
        [DefaultValue(false)]
        public override Boolean IsInternal
        {
            get { return false; }
        }

        ///<summary>
        /// Identifier of TVarGet
        ///</summary>
        public override Byte Func_Id
        {
            get { return 239; }
        }

        ///<summary>
        /// Name of TVarGet
        ///</summary>
        public override String Func_Name
        {
            get { return "TVarGet"; }
        }

        ///<summary>
        /// Interface Identifier of TVarGet
        ///</summary>
        public override Byte Func_InterfaceId
        {
            get { return 25; }
        }

        ///<summary>
        /// Default Response timeout of TVarGet
        ///</summary>
        public override TU16 DefaultTimeOut
        {
            get { return 2; }
        }

        ///<summary>
        /// Creating TVarGet_Response class instance from TVarGet_Response stream
        ///</summary>
        ///<remarks>
        ///<para>Function: Get the data of an archive variable from the device.</para>
        ///</remarks>
        ///<param name="writer"> Stream containing TVarGet_Response device class instance</param>
        ///<exception>When Invalid or Improper TVarGet_Response Response Stream</exception>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {

                // This write order is the one ParseBinaryStream reads back in this class. If the
                // three writes are reordered, the matching UnPack calls must be reordered too, or
                // each field will be decoded from another field's bytes.
                storeTime.ToBinaryStream(writer);
                category.ToBinaryStream(writer);
                variable_.ToBinaryStream(writer);

            }
            catch
            {
                throw;
            }
        }

        ///<summary>
        /// UnPacking of TVarGet_Response Instance
        /// </summary>
        /// <param name="reader"> BitArray Instance</param>
        /// <param name="count"> Reader position</param>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // The order here mirrors ToBinaryStream. The time is read first, then the
                // category, then the variable, and each UnPack call moves the reader past the
                // bytes it consumed.
                Globals.UnPack<TSyncTime>(reader, out storeTime);
                Globals.UnPack<TU16>(reader, out category);
                Globals.UnPack<TVariable>(reader, out variable_);
                // Parsed becomes Complete only after all three fields have been read. If any read
                // throws, the catch sets Failed, and fields that were already read keep their new
                // values.
                Parsed = ParsedStatus.Complete;
            }
            catch
            {
                // On failure, the status is recorded and the original exception is rethrown, so
                // callers see both the Failed status and the exception.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion // Properties

        #region ToString

        #region HeaderToString

        #endregion // End of HeaderToString        

        #region PayloadToString

        #endregion // End of PayloadoString

        #endregion
    } // End of Class TVarGet_Response


    // Class Reserved for 'TestVar1' = '6401'
    /// <summary>
    /// <para>Class representing variable 'TestVar1'</para>
    /// </summary>
    [Variable]
    internal class TestVar1 : VariableType
    {
        /// <summary>
        /// Identifier of Variable,  '6401'
        /// </summary>
        public const UInt16 VariableId = 6401;

        #region PrivateVariables

        /// <summary>
        /// The value is stored as a TU32 and written with no extra encoding.
        /// </summary>
        private TU32 value;

        #endregion //End of PrivateVariables

        /// <summary>
        /// A default constructor
        /// </summary>
        public TestVar1()
            : base()
        {
            // The default value is 42, which matches the Default in the Value summary.
            this.value = new TU32(42);
        }

        /// <summary>
        /// A parameterized constructor
        /// </summary>
        public TestVar1(TU32 value)
            : base()
        {
            this.value = value;
        }

        #region Properties

        /// <summary>
        /// Gets or sets 'Value' in 'TestVar1'
        /// Based on:
        ///     Data type = TU32, Encoding = NONE, Default = 42 ,restrictions = null, Units = null
        /// </summary>
        public TU32 Value
        {
            get { return value; }
            set { this.value = value; }
        }



        /// <summary>
        /// Identifier of Variable, 6401
        /// </summary>
        public override UInt16 Variable_Id
        {
            get { return VariableId; }
        }
        /// <summary>
        /// Category of Variable,32.
        /// </summary>
        public override UInt16 Category
        {
            // Category 32 is shared with TestVar2.
            get { return 32; }
        }
        /// <summary>
        /// Function Interface Id of 'TestVar1'
        /// </summary>
        public override Byte Func_InterfaceId
        {
            get { return 25; }
        }

        #endregion //End of Properties

        #region OverrideMethods

        /// <summary>
        /// GetHashCode OverrideMethod
        /// </summary>
        /// <remarks>
        /// <para>
        /// <code>Custom implementation to support property look of Variables.
        /// There is no significance of this implementation.
        /// Please Ignore.
        /// </code>
        /// </para>
        /// </remarks>
        /// <returns>Returns hash code corresponding to 'TestVar1'</returns>
        public override int GetHashCode()
        {
            // Every instance returns the same hash code, 0. This stays consistent with Equals,
            // because equal objects always share a hash, but all instances land in the same bucket
            // of a hashed collection.
            return (int)0;
        }

        /// <summary>
        /// Equals OverrideMethod
        /// </summary>
        /// <remarks>
        /// <para>
        /// <code>Custom implementation to support equal operator.
        /// </code>
        /// </para>
        /// </remarks>
        /// <returns>Returns ‘True’ or ‘False’ depending on object identical or not</returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            // An exact type match is required, so a subclass instance falls through to base.Equals
            // instead of being compared by value.
            if (obj.GetType() == typeof(TestVar1))
            {
                TestVar1 t = (TestVar1)obj;
                // Two instances are equal when their TU32 values are equal. Base-class state is
                // not compared.
                if (value.Equals(t.value))
                    return true;
                else return false;
            }
            else return base.Equals(obj);
        }

        /// <summary>
        /// Equality Operator OverrideMethod
        /// </summary>
        /// <remarks>
        /// <para>
        /// <code>Custom implementation to support equal operator.
        /// </code>
        /// </para>
        /// </remarks>
        /// <returns>
        /// Returns Boolean.
        /// <para>
        /// True - if identical</para>
        /// <para>
        /// False- if not identical</para>
        /// </returns>
        public static bool operator ==(TestVar1 a, TestVar1 b)
        {
            // Casting to Object makes these null checks use reference comparison. Without the
            // cast, the operator would call itself and recurse forever.
            if ((Object)a == null && (Object)b == null)
                return true;

            // Only a is checked here. If b is null, Equals(null) returns false.
            if ((Object)a == null)
                return false;

            return a.Equals(b);
        }

        /// <summary>
        /// Not Equality Operator OverrideMethod
        /// </summary>
        /// <remarks>
        /// <para>
        /// <code>Custom implementation to support Not equal operator.
        /// </code>
        /// </para>
        /// </remarks>
        /// <returns>
        /// Returns Boolean.
        /// <para>True - if not identical</para>
        /// <para>False- if identical</para>
        /// </returns>
        public static bool operator !=(TestVar1 a, TestVar1 b)
        {
            // This is defined as the exact negation of ==, so the two operators can never
            // disagree.
            return !(a == b);
        }

        #endregion //End of OverrideMethods

        #region ToString

        #region HeaderToString

        #endregion // End of HeaderToString        

        #region PayloadToString

        #endregion // End of PayloadoString

        #endregion

        #region Common Functions

        /// <summary>
        /// Pack method to construct a frameoff TestVar1 instance
        /// </summary>
        /// <returns>
        /// TestVar1 Instance Packed into BitArrays.
        /// </returns>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The payload is only the TU32 value. The id and category are not written.
                value.ToBinaryStream(writer);
            }
            catch
            {
                throw;
            }
        }


        /// <summary>
        /// UnPack method to deconstruct an frameoff TestVar1 instance
        /// </summary>
        /// <returns>
        /// Instance of TestVar1, constructed from given BitArray inputs
        /// </returns>
        public override void ParseBinaryStream(System.IO.BinaryReader reader,int count)
        {
            try
            {
                // Exactly one TU32 is read into value, replacing the previous value.
                Globals.UnPack<TU32>(reader, out value);
                Parsed = ParsedStatus.Complete;
            }
            catch
            {
                // The status is set before the exception is rethrown.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion // Methods

    } // End of Variable 'TestVar1'


    // Class Reserved for 'TestVar2' = '6402'
    /// <summary>
    /// <para>Class representing variable 'TestVar2'</para>
    /// </summary>
    [Variable]
    internal class TestVar2 : VariableType
    {
        /// <summary>
        /// Identifier of Variable,  '6402'
        /// </summary>
        public const UInt16 VariableId = 6402;

        #region PrivateVariables

        private TU32 value;

        #endregion //End of PrivateVariables

        /// <summary>
        /// A default constructor
        /// </summary>
        public TestVar2()
            : base()
        {
            // The default value is 84, which matches the Default in the Value summary.
            this.value = new TU32(84);
        }

        /// <summary>
        /// A parameterized constructor
        /// </summary>
        public TestVar2(TU32 value)
            : base()
        {
            this.value = value;
        }

        #region Properties

        /// <summary>
        /// Gets or sets 'Value' in 'TestVar2'
        /// Based on:
        ///     Data type = TU32, Encoding = NONE, Default = 84 ,restrictions = null, Units = null
        /// </summary>
        public TU32 Value
        {
            get { return value; }
            set { this.value = value; }
        }



        /// <summary>
        /// Identifier of Variable, 6402
        /// </summary>
        public override UInt16 Variable_Id
        {
            get { return VariableId; }
        }
        /// <summary>
        /// Category of Variable,32.
        /// </summary>
        public override UInt16 Category
        {
            // Category 32 is shared with TestVar1.
            get { return 32; }
        }
        /// <summary>
        /// Function Interface Id of 'TestVar2'
        /// </summary>
        public override Byte Func_InterfaceId
        {
            get { return 25; }
        }

        #endregion //End of Properties

        #region OverrideMethods

        /// <summary>
        /// GetHashCode OverrideMethod
        /// </summary>
        /// <remarks>
        /// <para>
        /// <code>Custom implementation to support property look of Variables.
        /// There is no significance of this implementation.
        /// Please Ignore.
        /// </code>
        /// </para>
        /// </remarks>
        /// <returns>Returns hash code corresponding to 'TestVar2'</returns>
        public override int GetHashCode()
        {
            // The constant hash keeps equal objects with equal hashes, but every instance collides
            // with every other.
            return (int)0;
        }

        /// <summary>
        /// Equals OverrideMethod
        /// </summary>
        /// <remarks>
        /// <para>
        /// <code>Custom implementation to support equal operator.
        /// </code>
        /// </para>
        /// </remarks>
        /// <returns>Returns ‘True’ or ‘False’ depending on object identical or not</returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            // An exact type match is required, so a TestVar1 holding the same number is never
            // treated as equal to a TestVar2.
            if (obj.GetType() == typeof(TestVar2))
            {
                TestVar2 t = (TestVar2)obj;
                // Equality depends only on the TU32 value.
                if (value.Equals(t.value))
                    return true;
                else return false;
            }
            else return base.Equals(obj);
        }

        /// <summary>
        /// Equality Operator OverrideMethod
        /// </summary>
        /// <remarks>
        /// <para>
        /// <code>Custom implementation to support equal operator.
        /// </code>
        /// </para>
        /// </remarks>
        /// <returns>
        /// Returns Boolean.
        /// <para>
        /// True - if identical</para>
        /// <para>
        /// False- if not identical</para>
        /// </returns>
        public static bool operator ==(TestVar2 a, TestVar2 b)
        {
            // The Object casts avoid recursive calls to this operator.
            if ((Object)a == null && (Object)b == null)
                return true;

            // A null b is left to Equals, which returns false for null.
            if ((Object)a == null)
                return false;

            return a.Equals(b);
        }

        /// <summary>
        /// Not Equality Operator OverrideMethod
        /// </summary>
        /// <remarks>
        /// <para>
        /// <code>Custom implementation to support Not equal operator.
        /// </code>
        /// </para>
        /// </remarks>
        /// <returns>
        /// Returns Boolean.
        /// <para>True - if not identical</para>
        /// <para>False- if identical</para>
        /// </returns>
        public static bool operator !=(TestVar2 a, TestVar2 b)
        {
            // This is the negation of ==.
            return !(a == b);
        }

        #endregion //End of OverrideMethods

        #region ToString

        #region HeaderToString

        #endregion // End of HeaderToString        

        #region PayloadToString

        #endregion // End of PayloadoString

        #endregion

        #region Common Functions

        /// <summary>
        /// Pack method to construct a frameoff TestVar2 instance
        /// </summary>
        /// <returns>
        /// TestVar2 Instance Packed into BitArrays.
        /// </returns>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // Only the TU32 value is written.
                value.ToBinaryStream(writer);
            }
            catch
            {
                throw;
            }
        }


        /// <summary>
        /// UnPack method to deconstruct an frameoff TestVar2 instance
        /// </summary>
        /// <returns>
        /// Instance of TestVar2, constructed from given BitArray inputs
        /// </returns>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // Exactly one TU32 is read, replacing value.
                Globals.UnPack<TU32>(reader, out value);
                Parsed = ParsedStatus.Complete;
            }
            catch
            {
                // The status is set before the exception is rethrown.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion // Methods

    } // End of Variable 'TestVar2'

}

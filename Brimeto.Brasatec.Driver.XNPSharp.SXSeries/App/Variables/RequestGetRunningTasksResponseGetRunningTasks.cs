/*
 * Pairs a request and a response for command 17 on interface 48. The request is empty in both
 * directions. The response carries one TArray of KindByteRecord, written by the array's own
 * ToBinaryStream and restored with Globals.UnPack. Callers see it as a plain KindByteRecord array
 * through conversions between the two types.
 */
namespace App.Variables
{
    using System;
    using System.IO;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    #region Request Object
    [Brimeto.Types.Request]
    internal class GetRunningTasksRequest : Brimeto.Types.Devices.DeviceRequest<GetRunningTasksRequest>
    {
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Nothing needs initializing because the request holds no fields.
        /// </summary>
        public GetRunningTasksRequest()
        {
        }

        public const byte CommandId = 17;

        public override byte Func_Id
        {
            get
            {
                return CommandId;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "GetRunningTasks";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 48;
            }
        }

        public override TU16 DefaultTimeOut
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// The request has no body, so nothing is written.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
        }

        /// <summary>
        /// Consumes nothing from the reader; only the Parsed status changes.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                Parsed = Brimeto.Types.ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                Parsed = Brimeto.Types.ParsedStatus.ErrorWhileParsing;
                throw;
            }
        }
    }
    #endregion

    #region Response Object
    [Brimeto.Types.Response]
    internal class GetRunningTasksResponse : Brimeto.Types.Devices.DeviceResponse<GetRunningTasksResponse>
    {
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// This array is the whole response payload. The default constructor gives it a new TArray
        /// rather than leaving it null, so ToBinaryStream on a default response has an instance to
        /// call.
        /// </summary>
        private TArray<KindByteRecord> _tasks;

        public GetRunningTasksResponse()
        {
            _tasks = new TArray<KindByteRecord>();
        }

        /// <summary>
        /// Stores the given TArray directly in _tasks.
        /// </summary>
        public GetRunningTasksResponse(TArray<KindByteRecord> tasks)
        {
            this._tasks = tasks;
        }

        /// <summary>
        /// An array type cannot be cast to a class by inheritance, so both accessors rely on
        /// user-defined conversions between TArray&lt;KindByteRecord&gt; and KindByteRecord[].
        /// Whether the result shares storage with _tasks depends on those conversions.
        /// </summary>
        public KindByteRecord[] Tasks { get { return (KindByteRecord[])this._tasks; } set { this._tasks = (TArray<KindByteRecord>)value; } }

        public const byte CommandId = 17;

        public override byte Func_Id
        {
            get
            {
                return CommandId;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "GetRunningTasks";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 48;
            }
        }

        public override TU16 DefaultTimeOut
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Writes only the array, and the array's own ToBinaryStream decides the layout, including
        /// any count it records.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                _tasks.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Replaces _tasks with the unpacked array. Count is not used to limit the read. On failure
        /// the status becomes ErrorWhileParsing and the exception is rethrown.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out _tasks);

                Parsed = Brimeto.Types.ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                Parsed = Brimeto.Types.ParsedStatus.ErrorWhileParsing;
                throw;
            }
        }
    }
    #endregion
}

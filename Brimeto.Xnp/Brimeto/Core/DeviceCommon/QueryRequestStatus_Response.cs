using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.DeviceCommon
{
    /// <summary>
    /// Response contains the result of the QueryRequestStatus command.
    /// </summary>
    /// <seealso cref="T:Brimeto.Types.Devices.DeviceResponse{QueryRequestStatus_Response}" />
    [Response]
    internal class QueryRequestStatus_Response : DeviceResponse<QueryRequestStatus_Response>
    {
        #region Constructors



        /// <summary>
        /// The status enum is the entire payload of this response.
        /// </summary>
        private QueryStatus _status;


        #endregion Constructors

        #region Function Id
        /// <summary>
        /// Id.
        /// </summary>
        public const byte Id = 0x05 ;
        #endregion

        /// <summary>
        /// None is the starting value, so a response that has never been parsed reports no status.
        /// </summary>
        public QueryRequestStatus_Response()
        {
            _status = QueryStatus.None;
        }

        public QueryRequestStatus_Response(QueryStatus status)
        {
            _status = status;
        }
        /// <summary>
        /// The response status
        /// </summary>
        public QueryStatus Status
        {
            get => _status;
            set => _status = value;
        }


        /// <summary>
        /// Indicates if the request is Internal or External.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal => true;

        /// <summary>
        /// The function ID.
        /// </summary>
        public override byte Func_Id => Id;

        /// <summary>
        /// Function name.
        /// </summary>
        public override string Func_Name => "QueryRequestStatus";

        /// <summary>
        /// The function interface ID.
        /// </summary>
        public override byte Func_InterfaceId => 2;

        /// <summary>
        /// The default time out is 3.
        /// </summary>
        public override TU16 DefaultTimeOut => 3;

        #region IDeviceSerializable Methods

        /// <summary>
        /// Writes the data to the stream.
        /// </summary>
        /// <param name="writer">The <see cref="T:System.IO.BinaryWriter" /> to which the data is to be written.</param>
        /// <exception cref="T:System.ArgumentNullException">
        /// writer is <see langword="null" />.
        /// </exception>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Only the enum is written, which makes this payload exactly one enum encoding
                // long.
                TrblSerializeRoot.WriteEnum<QueryStatus>(_status, writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the parameter data from the stream.
        /// </summary>
        /// <param name="reader">The <see cref="T:System.IO.BinaryReader" /> from which the data is to be read.</param>
        /// <param name="count"></param>
        /// <exception cref="T:System.ArgumentNullException">
        /// reader is <see langword="null" />.
        /// </exception>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // The count argument is ignored, so any bytes after the enum stay in the stream.
                _status = (QueryStatus)TrblSerializeRoot.ReadEnum<QueryStatus>(reader);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // The status is marked Failed before rethrowing so callers can tell the response
                // was not read.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion

    }
}

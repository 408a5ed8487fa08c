namespace Brimeto.Core.SupervisorDiagnostic
{
    using System;
    using System.IO;
    using Brimeto.Core.XnpInternal;
    using Brimeto.Core.XnpProtocol;
    using Brimeto.Types;
    using Brimeto.Types.Devices;


    /// <summary>
    ///     Device state transition data. 
    /// </summary>
    [Data]
    internal class StateTransitionResult : DeviceValueType
    {
        #region Fields
        private DevicePowerState _stateId;

        private RequestStatus _requestStatus;

        private GenericError _genericError;
        #endregion

        #region const
        /// <summary>
        /// Must stay equal to the literal returned by Type_Id.
        /// </summary>
        public const ushort TypeId = 0xFE03;
        #endregion
        #region Default Constructor
        public StateTransitionResult()
        {
            // The default record holds state None and status Ok, with an empty GenericError.
            _stateId = DevicePowerState.None;
            _requestStatus = RequestStatus.Ok;
            _genericError = new GenericError();
        }
        #endregion
        #region Constructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="StateTransitionResult"/> class.
        /// </summary>
        /// <param name="stateId">
        ///     The <see cref="DevicePowerState"/> value. 
        /// </param>
        /// <param name="requestStatus">
        ///     The <see cref="RequestStatus"/> value. 
        /// </param>
        /// <param name="genericError"> The GenericError <see cref="GenericError"/> value </param>
        public StateTransitionResult(
            DevicePowerState stateId, RequestStatus requestStatus, GenericError genericError)
        {
            _stateId = stateId;
            _requestStatus = requestStatus;
            _genericError = genericError;
        }
        #endregion

        #region Properties
        /// <summary>
        ///     Gets or sets the DevicePowerState. 
        /// </summary>
        /// <value> The DevicePowerState. The type of value <see cref="DevicePowerState"/>. </value>
        public DevicePowerState StateId
        {
            get
            {
                return this._stateId;
            }

            set
            {
                this._stateId = value;
            }
        }

        /// <summary>
        ///     Gets or sets the RequestStatus. 
        /// </summary>
        /// <value> The RequestStatus. The type of value <see cref="RequestStatus"/>. </value>
        public RequestStatus RequestStatus
        {
            get
            {
                return this._requestStatus;
            }

            set
            {
                this._requestStatus = value;
            }
        }

        /// <summary>
        ///     Gets or sets the GenericError. 
        /// </summary>
        /// <value> The GenericError. The type of value <see cref="GenericError"/>. </value>
        public GenericError GenericError
        {
            get
            {
                return this._genericError;
            }

            set
            {
                this._genericError = value;
            }
        }
        public override ushort Type_Id
        {
            get { return TypeId; }
        }
        #endregion

        #region
        /// <summary>
        /// Every instance returns the same hash, so it stays consistent with Equals whatever the
        /// field values are.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // A different runtime type falls back to the base comparison instead of comparing the
            // state, status and error.
            if (obj.GetType() != typeof(StateTransitionResult))
                return base.Equals(obj);
            StateTransitionResult o = (StateTransitionResult)obj;
            if (!this._stateId.Equals(o._stateId))
                return false;
            if (!this._requestStatus.Equals(o._requestStatus))
                return false;
            if (!this._genericError.Equals(o._genericError))
                return false;
            return true;
        }

        public static bool operator ==(StateTransitionResult a, StateTransitionResult b)
        {
            // Two null references compare equal; a null left side against a non-null right side is
            // unequal.
            if (b as object == null && a as object == null)
                return true;
            if (a as object == null)
                return false;
            return a.Equals(b);
        }

        public static bool operator !=(StateTransitionResult a, StateTransitionResult b)
        {
            return !(a == b);
        }

        /// <summary>
        ///     Write StateTransitionResult to BinaryWriter stream
        /// </summary>
        /// <param name="writer">  The BinaryWriter object where to write </param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // Both enums go through WriteEnum before the error record, so any reader must take
            // them in this same order: state, status, error.
            try
            {
                // Streaming data of enumerated DevicePowerState
                CalrivoSerializeRoot.WriteEnum<DevicePowerState>(_stateId, writer);

                // Streaming data of enumerated RequestStatus
                CalrivoSerializeRoot.WriteEnum<RequestStatus>(_requestStatus, writer);

                // The nested error record writes its own fields after the two enums.
                this._genericError.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                _stateId = (DevicePowerState)CalrivoSerializeRoot.ReadEnum<DevicePowerState>(reader);
                _requestStatus = (RequestStatus)CalrivoSerializeRoot.ReadEnum<RequestStatus>(reader);
                Globals.UnPack(reader, out this._genericError);
                Parsed = ParsedStatus.Complete;
            }
            catch (System.Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion
    }


}

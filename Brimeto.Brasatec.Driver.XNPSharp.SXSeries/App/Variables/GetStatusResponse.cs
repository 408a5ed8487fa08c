using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.XnpInternal;

namespace App.Variables
{
    /// <summary>
    /// GetStatus response class.
    /// </summary>
    [Response]
    internal class GetStatusResponse : DeviceResponse<GetStatusResponse>
    {
        /// <summary>
        /// Each field backs a property with a different name. Code uses _Status, Category uses
        /// _XnpStatus, Flags uses _BatteryLevel, and Message uses _Serial.
        /// </summary>
        private TU32 _Status;
        private StatusCategory _XnpStatus;
        private StatusFlags _BatteryLevel;
        private TStringA _Serial;
        public const Byte FunctionId = 1;

        /// <summary>
        /// Default constructor for GetStatus response class.
        /// </summary>
        public GetStatusResponse()
        {
            _Status = new TU32();
            // The enums start at NONE, and the other two fields start as new instances, so every
            // field can be written straight away.
            _XnpStatus = StatusCategory.NONE;
            _BatteryLevel = StatusFlags.NONE;
            _Serial = new TStringA();
        }

        /// <summary>
        /// Parameterized constructor for GetStatus response class.
        /// </summary>
        /// <param name="_Status">Parameter for GetStatus response class.</param>
        /// <param name="_XnpStatus">Parameter for GetStatus response class.</param>
        /// <param name="_BatteryLevel">Parameter for GetStatus response class.</param>
        /// <param name="_Serial">Parameter for GetStatus response class.</param>
        public GetStatusResponse(TU32 _Status, StatusCategory _XnpStatus, StatusFlags _BatteryLevel, TStringA _Serial)
        {
            this._Status = _Status;
            this._XnpStatus = _XnpStatus;
            this._BatteryLevel = _BatteryLevel;
            this._Serial = _Serial;
        }

        /// <summary>
        /// Gets or sets property 'Code'
        /// </summary>
        public TU32 Code
        {
            // Code is backed by _Status.
            get { return this._Status; }
            set { this._Status = value; }
        }

        /// <summary>
        /// Gets or sets property 'Category'
        /// </summary>
        public StatusCategory Category
        {
            get { return this._XnpStatus; }
            set { this._XnpStatus = value; }
        }

        /// <summary>
        /// Gets or sets property 'Flags'
        /// </summary>
        public StatusFlags Flags
        {
            // Flags is backed by _BatteryLevel.
            get { return this._BatteryLevel; }
            set { this._BatteryLevel = value; }
        }

        /// <summary>
        /// Gets or sets property 'Message'
        /// </summary>
        public TStringA Message
        {
            // Message is backed by _Serial.
            get { return this._Serial; }
            set { this._Serial = value; }
        }

        /// <summary>
        /// Property that defines internal/external command
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        /// <summary>
        /// Gets the defined Function Id of this MessageType
        /// </summary>
        public override Byte Func_Id
        {
            get
            {
                return FunctionId;
            }
        }

        /// <summary>
        /// Gets the defined Function Name of this MessageType
        /// </summary>
        public override String Func_Name
        {
            get
            {
                return "GetStatus";
            }
        }

        /// <summary>
        /// Gets the defined interface Id of this MessageType
        /// </summary>
        public override Byte Func_InterfaceId
        {
            get
            {
                // Must match GetStatusRequest for the pair to correspond.
                return 35;
            }
        }

        /// <summary>
        /// Gets the Default timeout value.
        /// </summary>
        public override TU16 DefaultTimeOut
        {
            get
            {
                // Zero, the same as the request.
                return 0 /*in millisecs*/;
            }
        }

        /// <summary>
        /// Serialize the payload to write on the serial port
        /// </summary>
        /// <param name="writer">Stream to write the data</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Wire order is code, category, flags, then message. A reader must follow exactly
                // this order.
                _Status.ToBinaryStream(writer);
                // The enums are written through WriteEnum, so their encoded width is set by that
                // helper, not by this class.
                TrblSerializeRoot.WriteEnum<StatusCategory>(_XnpStatus, writer);
                TrblSerializeRoot.WriteEnum<StatusFlags>(_BatteryLevel, writer);
                // The string goes last, after the fixed fields.
                _Serial.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}

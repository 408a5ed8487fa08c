/*
 * Builds the SetActiveRadio request from a TArray of LinkTypeWrap values exposed as Radios.
 * ToBinaryStream writes that array and ParseBinaryStream unpacks it with Globals.UnPack before
 * setting Parsed. The class is marked Obsolete, and its Id, name, interface id and timeout match
 * SetActiveRadio_Response.
 */
namespace Brimeto.Core.Supervisor
{
    using System;
    using System.IO;
    using System.ComponentModel;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    [Obsolete]
    [Request]
    internal class SetActiveRadio_Request : DeviceRequest<SetActiveRadio_Request>
    {
        /// <summary>
        /// The only payload field.
        /// </summary>
        private TArray<LinkTypeWrap> _radios;

        /// <summary>
        /// Equal to SetActiveRadio_Response.Id.
        /// </summary>
        public const byte Id = 0x28;

        public SetActiveRadio_Request()
        {
            // A new TArray ensures a default-built request serializes without a null reference.
            _radios = new TArray<LinkTypeWrap>();
        }

        public SetActiveRadio_Request(TArray<LinkTypeWrap> radios)
        {
            // The passed reference is kept and must be non-null.
            _radios = radios;
        }

        /// <summary>
        /// Every access converts between the TArray field and a plain array through a cast.
        /// </summary>
        public LinkTypeWrap[] Radios
        {
            get { return (LinkTypeWrap[]) _radios; }
            set { _radios = (TArray<LinkTypeWrap>) value; }
        }

        #region ICalrivoSerialize

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        public override byte Func_Id
        {
            get { return Id; }
        }

        public override string Func_Name
        {
            get { return "SetActiveRadio"; }
        }

        public override byte Func_InterfaceId
        {
            get { return 0xFF; }
        }

        public override TU16 DefaultTimeOut
        {
            // 2, the same as the response.
            get { return (ushort) 2; }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try 
            {
                _radios.ToBinaryStream(writer);
            }
            catch 
            {
                throw;
            }
        }

        public override void ParseBinaryStream( BinaryReader reader, int count )
        {
            try 
            {
                // The unpacked array replaces _radios.
                Globals.UnPack<TArray<LinkTypeWrap>>(reader, out _radios);
                Parsed = ParsedStatus.Complete;
            }
            catch 
            {
                // Sets Failed, then rethrows.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion
    }
}

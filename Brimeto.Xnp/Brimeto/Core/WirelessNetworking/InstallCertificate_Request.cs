/*
 * Builds the request that names a certificate file to install: a 32-bit flags value, a source file
 * area and a file name. The wire order is flags, filename, then area, which differs from the
 * constructor's parameter order. ParseBinaryStream reads in that same wire order.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Core.FileTransfer;

namespace Brimeto.Core.WirelessNetworking
{
    [Brimeto.Types.Request]
    internal class InstallCertificate_Request : Brimeto.Types.Devices.DeviceRequest<InstallCertificate_Request>
    {
        public const byte Id = 0x03;

        /// <summary>
        /// This class passes the flag bits through without interpreting them.
        /// </summary>
        private Brimeto.Types.TU32 _flags;
        private FileArea _sourceArea;
        private Brimeto.Types.TStringW _filename;

        public InstallCertificate_Request()
        {
            _flags = new Brimeto.Types.TU32(0x00000000);
            _sourceArea = FileArea.None;
            _filename = new Brimeto.Types.TStringW();
        }

        public InstallCertificate_Request(Brimeto.Types.TU32 flags, FileArea sourceArea,
                                          Brimeto.Types.TStringW filename)
        {
            _flags = flags;
            _sourceArea = sourceArea;
            _filename = filename;
        }

        public Brimeto.Types.TU32 Flags
        {
            get { return _flags; }
            set { _flags = value; }
        }

        public FileArea SourceArea
        {
            get { return _sourceArea; }
            set { _sourceArea = value; }
        }

        public Brimeto.Types.TStringW Filename
        {
            get { return _filename; }
            set { _filename = value; }
        }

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
            get { return ("InstallCertificate"); }
        }

        public override byte Func_InterfaceId
        {
            get { return (253); }
        }

        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            // Uses the same default timeout of 2 as the other non-scan messages here; only the
            // wireless scan pair uses 12.
            get { return ((ushort) 2); }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Writes flags first, then filename, then the area enum. Swapping any two here
                // without mirroring ParseBinaryStream breaks the round trip.
                _flags.ToBinaryStream(writer);
                _filename.ToBinaryStream(writer);
                Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum<FileArea>(_sourceArea, writer);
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
                // Mirrors the write order exactly; the area enum is read last through ReadEnum and
                // cast back to FileArea.
                Brimeto.Types.Globals.UnPack(reader, out _flags);
                Brimeto.Types.Globals.UnPack(reader, out _filename);
                _sourceArea = (FileArea) Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<FileArea>(reader);
                Parsed = Brimeto.Types.ParsedStatus.Complete; 
            }
            catch (Exception)
            {
                // Fields read before the failure keep their new values; only Parsed signals that
                // the object is incomplete.
                Parsed = Brimeto.Types.ParsedStatus.Failed;
                throw;
            }
        }
    }
}

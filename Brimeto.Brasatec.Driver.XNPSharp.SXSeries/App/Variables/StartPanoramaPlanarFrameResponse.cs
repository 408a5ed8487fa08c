/*
 * Holds the reply fields of the StartPanoramaPlanarFrame call, a path string and a FileArea value,
 * and moves them to and from a binary stream. ToBinaryStream writes the path first and then the
 * area as an enum. ParseBinaryStream reads them in that order and then sets the inherited Parsed
 * status. Func_Id 6, Func_InterfaceId 49 and Func_Name match StartPanoramaPlanarFrameRequest.
 */
using System;
using System.ComponentModel;

namespace App.Variables
{
    using System.IO;
    using Brimeto.Types;
    using Brimeto.Types.Devices;
    using Brimeto.Core.FileTransfer;



    [ResponseAttribute()]
    internal class StartPanoramaPlanarFrameResponse : DeviceResponse<StartPanoramaPlanarFrameResponse>
    {
        private Brimeto.Types.TStringA path;
        private FileArea area;
        public const byte ResponseId = 6;

        public StartPanoramaPlanarFrameResponse()
        {
            this.path = new Brimeto.Types.TStringA();
            // default(FileArea) is the enum's zero value, which need not be a named member; the
            // path starts as a newly constructed string object rather than null.
            this.area = default(Brimeto.Core.FileTransfer.FileArea);
        }

        public StartPanoramaPlanarFrameResponse(Brimeto.Types.TStringA path, FileArea area)
        {
            this.path = path;
            this.area = area;
        }

        public Brimeto.Types.TStringA Path
        {
            get
            {
                return this.path;
            }
            set
            {
                this.path = value;
            }
        }

        public FileArea Area
        {
            get
            {
                return this.area;
            }
            set
            {
                this.area = value;
            }
        }

        [DefaultValueAttribute(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        public override byte Func_Id
        {
            get
            {
                return 6;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "StartPanoramaPlanarFrame";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 49;
            }
        }

        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get
            {
                return ((Brimeto.Types.TU16)(0));
            }
        }

        /// <summary>
        /// The path is cast to DeviceValueType so its own encoding is written, and the area goes
        /// through CalrivoSerializeRoot.WriteEnum, the counterpart of the ReadEnum call in
        /// ParseBinaryStream.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                ((Brimeto.Types.Devices.DeviceValueType)(this.path)).ToBinaryStream(writer);
                Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum<Brimeto.Core.FileTransfer.FileArea>(this.area, writer);
                // Ends the method after both writes; the catch below only rethrows.
                return;
            }
            catch (System.Exception ex)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Path is read before area, matching the write order; each read advances the
                // reader past its field.
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TStringA>(reader, out this.path);
                this.area = ((Brimeto.Core.FileTransfer.FileArea)(Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<Brimeto.Core.FileTransfer.FileArea>(reader)));
                // Set after both reads complete; if either throws, status 3 is set and the
                // exception is rethrown.
                base.Parsed = ((Brimeto.Types.ParsedStatus)(1));
            }
            catch (System.Exception ex)
            {
                base.Parsed = ((Brimeto.Types.ParsedStatus)(3));
                throw;
            }
        }
    }
}

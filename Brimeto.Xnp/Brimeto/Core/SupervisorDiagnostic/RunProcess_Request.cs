using System;
using System.IO;
using System.ComponentModel;
using System.Xml.Serialization;
using Brimeto.Types.Devices;
using Brimeto.Types;
namespace Brimeto.Core.SupervisorDiagnostic
{
    /// <summary>
    /// Request for function 0x13 on interface 0xFE. Its DefaultTimeOut is 3, where the other
    /// requests here use 0.
    /// </summary>
    [Request]
    internal class RunProcess_Request : DeviceRequest<RunProcess_Request>
    {
        public const byte Id = 0x13;

        TU32 _flags;

        TStringW _applicationFullpathW;

        TStringW _commandLine;

        TStringW _workingDir;

        ConsoleTarget _consoleOutput;

        ConsoleTarget _consoleError;

        /// <summary>
        /// Every field starts as an empty wrapper instead of null, because ToBinaryStream
        /// dereferences each one.
        /// </summary>
        public RunProcess_Request()
        {
            this._flags = new TU32();
            this._applicationFullpathW = new TStringW();
            this._commandLine = new TStringW();
            this._workingDir = new TStringW();
            this._consoleOutput = new ConsoleTarget();
            this._consoleError = new ConsoleTarget();
        }

        /// <summary>
        /// The arguments are stored without checks. Any null argument makes ToBinaryStream throw a
        /// NullReferenceException.
        /// </summary>
        public RunProcess_Request(TU32 flags, TStringW applicationFullpathW, TStringW commandLine, TStringW workingDir, ConsoleTarget consoleOutput, ConsoleTarget consoleError)
        {
            this._flags = flags;
            this._applicationFullpathW = applicationFullpathW;
            this._commandLine = commandLine;
            this._workingDir = workingDir;
            this._consoleOutput = consoleOutput;
            this._consoleError = consoleError;
        }

        public TU32 Flags
        {
            get
            {
                return this._flags;
            }
            set
            {
                this._flags = value;
            }
        }

        public TStringW ApplicationFullpathW
        {
            get
            {
                return this._applicationFullpathW;
            }
            set
            {
                this._applicationFullpathW = value;
            }
        }

        public TStringW CommandLine
        {
            get
            {
                return this._commandLine;
            }
            set
            {
                this._commandLine = value;
            }
        }

        public TStringW WorkingDir
        {
            get
            {
                return this._workingDir;
            }
            set
            {
                this._workingDir = value;
            }
        }

        public ConsoleTarget ConsoleOutput
        {
            get
            {
                return this._consoleOutput;
            }
            set
            {
                this._consoleOutput = value;
            }
        }

        public ConsoleTarget ConsoleError
        {
            get
            {
                return this._consoleError;
            }
            set
            {
                this._consoleError = value;
            }
        }

        [DefaultValue(false)]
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
                return Id;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "RunProcess";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 0xFE;
            }
        }

        public override TU16 DefaultTimeOut
        {
            get
            {
                // This default timeout is nonzero, unlike the other functions shown. The response
                // returns the same value.
                return 3;
            }
        }

        /// <summary>
        /// Wire order: flags, application path, command line, working directory, stdout target,
        /// stderr target. ParseBinaryStream must keep this exact sequence, or later fields are read
        /// misaligned.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this._flags.ToBinaryStream(writer);
                this._applicationFullpathW.ToBinaryStream(writer);
                this._commandLine.ToBinaryStream(writer);
                this._workingDir.ToBinaryStream(writer);
                // Output and error are separate ConsoleTarget values, each serialized by its own
                // type.
                this._consoleOutput.ToBinaryStream(writer);
                this._consoleError.ToBinaryStream(writer);
            }
            catch(Exception e)
            {
                throw;
            }
        }

        /// <summary>
        /// The count argument is unused. Fields are read in the order they are written, with no
        /// length check against count.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                Globals.UnPack(reader, out this._flags);
                Globals.UnPack(reader, out this._applicationFullpathW);
                Globals.UnPack(reader, out this._commandLine);
                Globals.UnPack(reader, out this._workingDir);
                Globals.UnPack(reader, out this._consoleOutput);
                Globals.UnPack(reader, out this._consoleError);
                this.Parsed = ParsedStatus.Complete;
            }
            catch (Exception e)
            {
                // If an unpack fails partway through, the earlier fields keep their new values
                // while Parsed is set to Failed.
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}

/*
 * Defines the request for function 0x04 on interface 2, which sends one new service log entry as a
 * TStringA. ToBinaryStream writes the string by calling its own ToBinaryStream, and
 * ParseBinaryStream replaces the field with one unpacked by Globals.UnPack.
 */
using System;
using Brimeto.Types.Devices;
using Brimeto.Types;
using System.ComponentModel;
using System.IO;
using Brimeto.Types.Core;

namespace Brimeto.Core.DeviceCommon
{
	/// <summary>
	/// Write a new service log entry
	/// </summary>
	[Request]
	class WriteServiceLogEntry_Request : DeviceRequest<WriteServiceLogEntry_Request>
	{
		public const byte Id = 0x04;

		private TStringA entry;
		public TStringA Entry
		{
			get { return entry; }
			set { entry = value; }
		}

		#region Constructors

		/// <summary>
		/// Default constructor 
		/// </summary>
		public WriteServiceLogEntry_Request()
		{
			// A fresh TStringA gives ToBinaryStream an instance to write when no entry was
			// supplied.
			entry = new Brimeto.Types.TStringA();
		}

		/// <summary>
		/// Parameter constructor
		/// </summary>
		public WriteServiceLogEntry_Request(Brimeto.Types.TStringA entry)
		{
			this.entry = entry;
		}

		#endregion

		#region IDevicePackage Members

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
			get { return "WriteServiceLogEntry"; }
		}

        public override byte Func_InterfaceId
        {
            get { return 2; }
        }
		/// <summary>
		/// DefaultTimeOut is 0, as for ClearServiceLogEntries, rather than the 2 most packages here
		/// use.
		/// </summary>
		public override TU16 DefaultTimeOut { get { return 0; } }
		 

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				entry.ToBinaryStream(writer);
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
                // The string is the whole payload, so nothing else is read after it and count is
                // not used.
                Globals.UnPack<TStringA>(reader, out this.entry);
				this.Parsed = ParsedStatus.Complete;
			}
			catch (Exception)
			{
				this.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion
	}
}

/*
 * Defines the reply for function 0xED, answering the channel number sent by
 * TraceMaskBitInformation_Request with a list of TraceBitInformation entries. The list is written
 * by TArray's own ToBinaryStream and read back by Globals.UnPack, which replaces the field, so the
 * two stay matched only while both use TArray<TraceBitInformation>.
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
	/// Type to get the meaning of the mask bits for a given channel
	/// </summary>
	[Response]
	class TraceMaskBitInformation_Response : DeviceResponse<TraceMaskBitInformation_Response>
	{
		public const byte Id = 0xED;

		/// <summary>
		/// The property type is a plain array while the field is a TArray, so reads and writes go
		/// through conversions between the two.
		/// </summary>
		public TraceBitInformation[] BitDescriptionList
		{
			get { return bitDescriptionList; }
			set { bitDescriptionList = value; }
		}

		#region Constructors

		public TraceMaskBitInformation_Response()
		{
			// Starts with a fresh TArray, so ToBinaryStream has an instance to write before any
			// list is set.
			bitDescriptionList = new Brimeto.Types.TArray<TraceBitInformation>();
		}

		/// <summary>
		/// Parameter constructor to get the meaning of the mask bits for a given channel
		/// </summary>
		public TraceMaskBitInformation_Response(Brimeto.Types.TArray<TraceBitInformation> bitDescriptionList)
		{
			this.bitDescriptionList = bitDescriptionList;
		}

		#endregion

		#region Private Data

		private Brimeto.Types.TArray<TraceBitInformation> bitDescriptionList;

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
			get { return "TraceMaskBitInformation"; }
		}

        public override byte Func_InterfaceId
        {
            get { return 2; }
        }
		public override TU16 DefaultTimeOut { get { return 2; } }
		 

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				bitDescriptionList.ToBinaryStream(writer);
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
				// count is not passed to UnPack, so it does not bound this read.
				Globals.UnPack<TArray<TraceBitInformation>>(reader, out this.bitDescriptionList);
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

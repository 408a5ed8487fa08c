/*
 * Models the reply to a TVarCommit request, which has no body. Serializing writes nothing, and
 * parsing only records a complete parse. Its id, name and interface id match TVarCommit_Request.
 */
using System;
using System.IO;
using System.Linq.Expressions;
using System.Security.Cryptography;
using System.ComponentModel;
using Brimeto;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.Variables
{
	///<summary>
	///Empty TVarCommit response.
	///</summary>
	[Response]
	internal class TVarCommit_Response : DeviceResponse<TVarCommit_Response>
	{
		/// <summary>
		/// Id of the TVarCommit response
		/// </summary>
		public const byte Id = 0xE7;

		public TVarCommit_Response() : base()
		{
		}


		[DefaultValue(false)]
		public override bool IsInternal{get{return false;}}
		public override byte Func_Id { get { return Id; } }
		public override string Func_Name { get { return "TVarCommit"; }}
		public override byte Func_InterfaceId { get { return 25; } }
		public override TU16 DefaultTimeOut {get { return 2; }}

		/// <summary>
		/// Emits no bytes, since there is nothing to encode.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
		}

		/// <summary>
		/// Consumes no input and ignores count, so Parsed becomes Complete without touching the
		/// stream.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Parsed = ParsedStatus.Complete;
			}
			catch (Exception ex)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}//ParseBinaryStream
	}
}

/*
 * Represents the reply to a PtVarCommit request, which carries no payload. It writes nothing when
 * serialized and marks itself completely parsed without reading the stream. It reports the same
 * Id, name and interface id as PtVarCommit_Request.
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
	///Empty PtVarCommit response.
	///</summary>
	[Response]
	internal class PtVarCommit_Response : DeviceResponse<PtVarCommit_Response>
	{
		/// <summary>
		/// Id of the PtVarCommit response
		/// </summary>
		public const byte Id = 0xE6;

		public PtVarCommit_Response() : base()
		{
		}


		[DefaultValue(false)]
		public override bool IsInternal{get{return false;}}
		public override byte Func_Id { get { return Id; } }
		public override string Func_Name { get { return "PtVarCommit"; }}
		public override byte Func_InterfaceId { get { return 25; } }
		public override TU16 DefaultTimeOut {get { return 2; }}

		/// <summary>
		/// Writes no bytes because the reply has no fields, so the writer's position does not move.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
		}

		/// <summary>
		/// Reads nothing from reader and ignores count, so parsing succeeds as soon as it is
		/// called.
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

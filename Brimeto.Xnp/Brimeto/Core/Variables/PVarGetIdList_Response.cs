using System;
using System.Collections.Generic;
using System.IO;
using System.Linq.Expressions;
using System.Security.Cryptography;
using System.ComponentModel;
using Brimeto;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.Variables
{
	/// <summary>
	/// Response to [PVarGetIdList]
	/// </summary>
	[Response]
	internal class PVarGetIdList_Response : DeviceResponse<PVarGetIdList_Response>
	{
		// Required attributes
		private TArray<TU16> _VariableIds;

		/// <summary>
		/// Id of the PVarGetIdList response
		/// </summary>
		public const byte Id = 0xE9;

		public PVarGetIdList_Response() : base()
		{
			// Starts empty, so a response that has not been parsed yet serialises as an empty id
			// list.
			_VariableIds = new TArray<TU16>();
		}


		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="variableIds">
		/// List of variables ids in the device.
		/// </param>
		public PVarGetIdList_Response(TArray<TU16> variableIds) : base()
		{
			// Stores the given array as it is. Passing null would make ToBinaryStream throw.
			_VariableIds = variableIds;
		}

		// Required properties

		/// <summary>
		/// List of variables ids in the device.
		/// </summary>
		public TU16[] VariableIds { get { return _VariableIds; }set { _VariableIds = value; }}

		// Optional properties

		[DefaultValue(false)]
		public override bool IsInternal{get{return false;}}
		public override byte Func_Id { get { return Id; } }
		public override string Func_Name { get { return "PVarGetIdList"; }}
		/// <summary>
		/// Interface 25 and id 0xE9 must match the request so the reply is routed to it.
		/// </summary>
		public override byte Func_InterfaceId { get { return 25; } }
		public override TU16 DefaultTimeOut {get { return 2; }}

		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				// Writes the ids as one array of 16-bit values, with the array type handling the
				// count.
				_VariableIds.ToBinaryStream(writer);
			}
			catch (Exception ex)
			{
				throw;
			}
		}//ToBinaryStream

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Replaces the id list with the one read from the stream. An empty array means the
				// category has no variables.
				Globals.UnPack(reader, out _VariableIds);
				Parsed = ParsedStatus.Complete;
			}
			catch (Exception ex)
			{
				// Records the failure before rethrowing, so callers can tell a partial read apart
				// from a completed one.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}//ParseBinaryStream
	}//PVarGetIdList_Response
}

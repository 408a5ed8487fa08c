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
	/// <summary>
	/// Class to create and work with PVarGet request.
	/// </summary>
	[Request]
	internal class PVarGet_Request :  DeviceRequest<PVarGet_Request>
	{
		// Required attributes
		private TU16 _VariableId;

		/// <summary>
		/// Id of the PVarGet request
		/// </summary>
		public const byte Id = 0xEA;

		/// <summary>
		/// Default Constructor
		/// </summary>
		public PVarGet_Request() : base()
		{
			// The default variable id is the TU16 default value, so a request built with this
			// constructor still serialises.
			_VariableId = new TU16();
		}


		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="variableId">
		/// Id of the variable whose info you want to get.
		/// </param>
		public PVarGet_Request(TU16 variableId) : base()
		{
			// Stores the given value as it is. Passing null would make ToBinaryStream throw.
			_VariableId = variableId;
		}

		// Required properties

		/// <summary>
		/// Id of the variable whose info you want to get.
		/// </summary>
		public TU16 VariableId { get { return _VariableId; }set { _VariableId = value; }}

		// Optional properties

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		/// <summary>
		/// Id 0xEA sits after PVarGetIdList's 0xE9 in the same interface-25 group.
		/// </summary>
		public override byte Func_Id { get { return Id; } }
		public override string Func_Name { get { return "PVarGet"; }}
		public override byte Func_InterfaceId { get { return 25; } }
		public override TU16 DefaultTimeOut { get {return 2;}}

		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				// The request payload is only the 16-bit variable id.
				_VariableId.ToBinaryStream(writer);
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
				// Reads back the single id that ToBinaryStream writes.
				Globals.UnPack(reader, out _VariableId);
				Parsed = ParsedStatus.Complete;
			}
			catch (Exception ex)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}//ParseBinaryStream

	}//PVarGet_Request
}

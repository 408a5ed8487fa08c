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
	/// Class to create and work with PtVarCommit request.
	/// </summary>
	[Request]
	internal class PtVarCommit_Request :  DeviceRequest<PtVarCommit_Request>
	{
		// Required attributes
		private TArray<TVariable> _VariableList;

		/// <summary>
		/// Id of the PtVarCommit request
		/// </summary>
		public const byte Id = 0xE6;

		/// <summary>
		/// Default Constructor
		/// </summary>
		public PtVarCommit_Request() : base()
		{
			// Starts with an empty array, so serialising a new request sends a list with no
			// variables instead of failing on null.
			_VariableList = new TArray<TVariable>();
		}


		/// <summary>
		/// Constructor
		/// </summary>
		public PtVarCommit_Request(TArray<TVariable> variableList) : base()
		{
			_VariableList = variableList;
		}

		// Required properties

		/// <summary>
		/// List of variables to commit to non-volatile storage
		/// </summary>
		public TVariable[] VariableList { get { return _VariableList; }set { _VariableList = value; }}

		// Optional properties

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		/// <summary>
		/// Function id 0xE6 must match PtVarCommit_Response.Id so that the reply pairs with this
		/// request.
		/// </summary>
		public override byte Func_Id { get { return Id; } }
		public override string Func_Name { get { return "PtVarCommit"; }}
		/// <summary>
		/// Interface 25 is shared by all the variable requests and responses in this service.
		/// </summary>
		public override byte Func_InterfaceId { get { return 25; } }
		public override TU16 DefaultTimeOut { get {return 2;}}

		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				// The whole list is written as one array value, so the array type decides how the
				// element count is framed.
				_VariableList.ToBinaryStream(writer);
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
				// Replaces the current list with the one read from the stream.
				Globals.UnPack(reader, out _VariableList);
				Parsed = ParsedStatus.Complete;
			}
			catch (Exception ex)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}//ParseBinaryStream

	}//PtVarCommit_Request
}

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
	/// Class to create and work with TVarCommit request.
	/// </summary>
	[Request]
	internal class TVarCommit_Request :  DeviceRequest<TVarCommit_Request>
	{
		// Required attributes
		private TArray<TVariable> _VariableList;

		/// <summary>
		/// Id of the TVarCommit request
		/// </summary>
		public const byte Id = 0xE7;

		/// <summary>
		/// Default Constructor
		/// </summary>
		public TVarCommit_Request() : base()
		{
			// Starts with an empty array, so serialising a new request sends an empty list rather
			// than failing on null.
			_VariableList = new TArray<TVariable>();
		}


		/// <summary>
		/// Constructor
		/// </summary>
		public TVarCommit_Request(TArray<TVariable> variableList) : base()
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
		/// Function id 0xE7 sits one above PtVarCommit's 0xE6 and must match
		/// TVarCommit_Response.Id.
		/// </summary>
		public override byte Func_Id { get { return Id; } }
		public override string Func_Name { get { return "TVarCommit"; }}
		public override byte Func_InterfaceId { get { return 25; } }
		/// <summary>
		/// Uses the same default timeout of 2 as the other variable functions on interface 25.
		/// </summary>
		public override TU16 DefaultTimeOut { get {return 2;}}

		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				// The list is written as a single array value. Its element framing comes from the
				// array type.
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
				// Overwrites the list with the one just read, replacing anything set before.
				Globals.UnPack(reader, out _VariableList);
				Parsed = ParsedStatus.Complete;
			}
			catch (Exception ex)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}//ParseBinaryStream

	}//TVarCommit_Request
}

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
	/// Class to create and work with PVarGetIdList request.
	/// </summary>
	[Request]
	internal class PVarGetIdList_Request :  DeviceRequest<PVarGetIdList_Request>
	{
		// Required attributes
		private TU16 _Category;

		/// <summary>
		/// Id of the PVarGetIdList request
		/// </summary>
		public const byte Id = 0xE9;

		/// <summary>
		/// Default Constructor
		/// </summary>
		public PVarGetIdList_Request() : base()
		{
			// The default category is the TU16 default value, so a request built with this
			// constructor still serialises.
			_Category = new TU16();
		}


		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="category">
		/// Specify the variable's category to specify a subset of variables to be retrieved.
		/// </param>
		public PVarGetIdList_Request(TU16 category) : base()
		{
			_Category = category;
		}

		// Required properties

		/// <summary>
		/// Specify the variable's category to specify a subset of variables to be retrieved.
		/// </summary>
		public TU16 Category { get { return _Category; }set { _Category = value; }}

		// Optional properties

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		public override byte Func_Id { get { return Id; } }
		/// <summary>
		/// Func_Name and Func_Id 0xE9 must stay paired with PVarGetIdList_Response, which uses the
		/// same values.
		/// </summary>
		public override string Func_Name { get { return "PVarGetIdList"; }}
		public override byte Func_InterfaceId { get { return 25; } }
		public override TU16 DefaultTimeOut { get {return 2;}}

		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				// The request payload is just the 16-bit category.
				_Category.ToBinaryStream(writer);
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
				// Reads back the single category field that ToBinaryStream writes.
				Globals.UnPack(reader, out _Category);
				Parsed = ParsedStatus.Complete;
			}
			catch (Exception ex)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}//ParseBinaryStream

	}//PVarGetIdList_Request
}

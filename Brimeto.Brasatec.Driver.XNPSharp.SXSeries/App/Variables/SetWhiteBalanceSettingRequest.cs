/*
 * Carries a camera id, a white-balance mode and a three-value parameter block for function 6 on
 * interface 51. ToBinaryStream writes camera and mode as enums through TrblSerializeRoot, then
 * lets the parameter block write itself. ParseBinaryStream reads the same three items in the same
 * order, unpacking the block with Globals.UnPack. Keeping that order aligned in both methods keeps
 * the wire layout consistent.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Sally.CameraS;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace App.Variables
{
	[Request]
	internal class SetWhiteBalanceSettingRequest : DeviceRequest<SetWhiteBalanceSettingRequest>
	{
		private CameraId camera;
		private WhiteBalanceMode mode;
		private TripleDoubleValue parameters;
		public const byte FunctionId = 6;
		public CameraId Camera
		{
			get
			{
				return this.camera;
			}
			set
			{
				this.camera = value;
			}
		}
		public WhiteBalanceMode Mode
		{
			get
			{
				return this.mode;
			}
			set
			{
				this.mode = value;
			}
		}
		public TripleDoubleValue Parameters
		{
			get
			{
				return this.parameters;
			}
			set
			{
				this.parameters = value;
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
				return 6;
			}
		}
		public override string Func_Name
		{
			get
			{
				return "SetWhiteBalanceSetting";
			}
		}
		public override byte Func_InterfaceId
		{
			get
			{
				return 51;
			}
		}
		public override TU16 DefaultTimeOut
		{
			get
			{
				return 0;
			}
		}
		public SetWhiteBalanceSettingRequest()
		{
			// The camera starts as IllegalCameraId and the mode as Default, so a request built
			// without arguments names no valid camera.
			this.camera = CameraId.IllegalCameraId;
			this.mode = WhiteBalanceMode.Default;
			// A fresh TripleDoubleValue is created, so ToBinaryStream has a parameter block to
			// serialise even if Parameters is never set.
			this.parameters = new TripleDoubleValue();
		}
		public SetWhiteBalanceSettingRequest(CameraId camera, WhiteBalanceMode mode, TripleDoubleValue parameters)
		{
			this.camera = camera;
			this.mode = mode;
			this.parameters = parameters;
		}
		/// <summary>
		/// The enums go first and the parameter block last, mirroring the read sequence in
		/// ParseBinaryStream.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				TrblSerializeRoot.WriteEnum<CameraId>(this.camera, writer);
				TrblSerializeRoot.WriteEnum<WhiteBalanceMode>(this.mode, writer);
				this.parameters.ToBinaryStream(writer);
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
				this.camera = (CameraId)TrblSerializeRoot.ReadEnum<CameraId>(reader);
				this.mode = (WhiteBalanceMode)TrblSerializeRoot.ReadEnum<WhiteBalanceMode>(reader);
				// count is ignored. The status is Parsed only after all three reads succeed,
				// otherwise ParseError before the rethrow.
				Globals.UnPack<TripleDoubleValue>(reader, out this.parameters);
				base.Parsed = ParsedStatus.Parsed;
			}
			catch (Exception)
			{
				base.Parsed = ParsedStatus.ParseError;
				throw;
			}
		}
	}
}

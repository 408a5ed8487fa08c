/*
 * Defines the SetMeasureMode request, id 11 on interface 11, whose only payload is a MeasureMode2
 * value. ToBinaryStream and ParseBinaryStream pass that value to TrblSerializeRoot's WriteEnum and
 * ReadEnum, so the enum's wire form is decided there rather than in this class.
 */
using System;
using System.ComponentModel;
using System.IO;

using Brimeto.Types;

using Brimeto.Core.CommonTypes;
using Brimeto.Types.Devices;

namespace App.Variables
{
	[RequestAttribute()]
	internal class SetMeasureModeRequest : DeviceRequest<SetMeasureModeRequest>
	{
		private MeasureMode2 _Mode;

		public SetMeasureModeRequest()
		{
			_Mode = MeasureMode2.a;
		}

		public SetMeasureModeRequest(MeasureMode2 mode)
		{
			_Mode = mode;
		}

		#region Func_... 基礎値
		/// <summary>
		/// SetMeasureModeResponse uses the same id and name, so the pair must be changed together.
		/// </summary>
		public const byte SetMeasureModeId = 11;
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		public override byte Func_Id
		{
			get { return SetMeasureModeId; }
		}

		public override string Func_Name
		{
			get { return "SetMeasureMode"; }
		}

		public override byte Func_InterfaceId
		{
			get { return 11; }
		}

		public override TU16 DefaultTimeOut
		{
			get { return (TU16)(ushort)0; }
		}
		#endregion

		#region プロパティ
		public MeasureMode2 Mode
		{
			get
			{
				return _Mode;
			}

			set
			{
				_Mode = value;
			}
		}
		#endregion

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				TrblSerializeRoot.WriteEnum<MeasureMode2>(_Mode, writer);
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
				// ReadEnum's result is cast to MeasureMode2 and stored as returned.
				_Mode = (MeasureMode2)TrblSerializeRoot.ReadEnum<MeasureMode2>(reader);
				base.Parsed = ParsedStatus.Parsed;
			}
			catch (Exception)
			{
				base.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
}

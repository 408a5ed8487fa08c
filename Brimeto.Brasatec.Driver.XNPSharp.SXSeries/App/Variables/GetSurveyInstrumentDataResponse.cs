/*
 * Holds the device's reply to GetSurveyInstrumentData: four WideValueSet parts followed by four
 * TD64 values. ToBinaryStream writes them in a fixed order, part1 to part4 and then value1 to
 * value4. ParseBinaryStream reads them back in that same order through Globals.UnPack, so the two
 * methods must stay in step. Function id 27 and interface 48 match GetSurveyInstrumentDataRequest,
 * which sends no parameters.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Brasatec.DriverCommon.Interfaces.Scanner.Windows;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
	[Response]
	internal class GetSurveyInstrumentDataResponse : DeviceResponse<GetSurveyInstrumentDataResponse>
	{
		/// <summary>
		/// The four WideValueSet parts come first in the wire layout, ahead of all four TD64
		/// values.
		/// </summary>
		private WideValueSet part1;
		private WideValueSet part2;
		private WideValueSet part3;
		private WideValueSet part4;
		/// <summary>
		/// The four TD64 values follow the parts on the wire, in numeric order.
		/// </summary>
		private TD64 value1;
		private TD64 value2;
		private TD64 value3;
		private TD64 value4;
		public const byte GetSurveyInstrumentDataResponseFuncId = 27;
		/// <summary>
		/// Every field gets a fresh instance, so an object that was never parsed can still be
		/// written.
		/// </summary>
		public GetSurveyInstrumentDataResponse()
		{
			this.part1 = new WideValueSet();
			this.part2 = new WideValueSet();
			this.part3 = new WideValueSet();
			this.part4 = new WideValueSet();
			this.value1 = new TD64();
			this.value2 = new TD64();
			this.value3 = new TD64();
			this.value4 = new TD64();
		}
		/// <summary>
		/// The argument order matches the wire order: four parts, then four values.
		/// </summary>
		public GetSurveyInstrumentDataResponse(WideValueSet part1, WideValueSet part2, WideValueSet part3, WideValueSet part4, TD64 value1, TD64 value2, TD64 value3, TD64 value4)
		{
			this.part1 = part1;
			this.part2 = part2;
			this.part3 = part3;
			this.part4 = part4;
			this.value1 = value1;
			this.value2 = value2;
			this.value3 = value3;
			this.value4 = value4;
		}
		public WideValueSet Part1
		{
			get
			{
				return this.part1;
			}
			set
			{
				this.part1 = value;
			}
		}
		public WideValueSet Part2
		{
			get
			{
				return this.part2;
			}
			set
			{
				this.part2 = value;
			}
		}
		public WideValueSet Part3
		{
			get
			{
				return this.part3;
			}
			set
			{
				this.part3 = value;
			}
		}
		public WideValueSet Part4
		{
			get
			{
				return this.part4;
			}
			set
			{
				this.part4 = value;
			}
		}
        public TD64 Value1
		{
			get
			{
				return this.value1;
			}
			set
			{
				this.value1 = value;
			}
		}
        public TD64 Value2
		{
			get
			{
				return this.value2;
			}
			set
			{
				this.value2 = value;
			}
		}
        public TD64 Value3
		{
			get
			{
				return this.value3;
			}
			set
			{
				this.value3 = value;
			}
		}
        public TD64 Value4
		{
			get
			{
				return this.value4;
			}
			set
			{
				this.value4 = value;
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
		/// <summary>
		/// The function ID at hosted interface level
		/// </summary>
		public override byte Func_Id
		{
			get
			{
				return 27;
			}
		}
		/// <summary>
		/// The function name at hosted interface level
		/// </summary>
		public override string Func_Name
		{
			get
			{
				return "GetSurveyInstrumentData";
			}
		}

		public override byte Func_InterfaceId
		{
			get
			{
				return 48;
			}
		}
        /// <summary>
        /// The driver protocol function's default timeout in milliseconds
        /// </summary>
        public override TU16 DefaultTimeOut
		{
			get
			{
				return 0;
			}
		}
		/// <summary>
		/// The call order is the wire layout. Swapping part2 and part3 here, for example, would put
		/// part3's bytes second, and ParseBinaryStream would then load them into part2.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				this.part1.ToBinaryStream(writer);
				this.part2.ToBinaryStream(writer);
				this.part3.ToBinaryStream(writer);
				this.part4.ToBinaryStream(writer);
				this.value1.ToBinaryStream(writer);
				this.value2.ToBinaryStream(writer);
				this.value3.ToBinaryStream(writer);
				this.value4.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}
		/// <summary>
		/// count is not checked; the reader must hold all eight items back to back.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack<WideValueSet>(reader, out this.part1);
				Globals.UnPack<WideValueSet>(reader, out this.part2);
				Globals.UnPack<WideValueSet>(reader, out this.part3);
				Globals.UnPack<WideValueSet>(reader, out this.part4);
				Globals.UnPack<TD64>(reader, out this.value1);
				Globals.UnPack<TD64>(reader, out this.value2);
				Globals.UnPack<TD64>(reader, out this.value3);
				Globals.UnPack<TD64>(reader, out this.value4);
				// Success is set only after all eight items have been read. If an UnPack throws
				// partway, the fields read before it keep their new values.
				base.Parsed = ParsedStatus.ParseSucess;
			}
			catch (Exception)
			{
				base.Parsed = ParsedStatus.ParseFailed;
				throw;
			}
		}
	}
}

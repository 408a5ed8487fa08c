/*
 * Carries two TD64 values under response code 18 on interface 27, named
 * CalculateCameraCollimationCalibration. ToBinaryStream writes first and then second.
 * ParseBinaryStream reads them back in that same order. The instance is marked Parsed on success,
 * or Failed before the exception is rethrown.
 */
using System;
using System.IO;
using Brimeto.Brasatec;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Contracts;

namespace App.Variables
{
	[ResponseAttribute()]
	internal class CalculateCollimationResponse:DeviceResponse<CalculateCollimationResponse>
	{
		private Brimeto.Types.TD64 first;
		private Brimeto.Types.TD64 second;
		public const byte ResponseCode = 18;
		/// <summary>
		/// A new instance starts with two default TD64 values, so it can be serialized before
		/// either property is set.
		/// </summary>
		public CalculateCollimationResponse()
		{
			this.first = new TD64();
			this.second = new TD64();
		}
		
		public CalculateCollimationResponse(Brimeto.Types.TD64 first,
			Brimeto.Types.TD64 second)
		{
			this.first = first;
			this.second = second;
		}
		
		public Brimeto.Types.TD64 First
		{
			get {
				return first;
			}
			set {
				first = value;
			}
		}
		
		public Brimeto.Types.TD64 Second
		{
			get {
				return second;
			}
			set {
				second = value;
			}
		}
		
		[System.ComponentModel.DefaultValue (false)]
		public override bool IsInternal
		{
			get
			{
				return false;
			}
		}
		
		public override byte 
                Func_Id
		{
			get
			{
				return ResponseCode;
			}
		}

        public override string Func_Name
        {
            get
            {
                return "CalculateCameraCollimationCalibration";
            }
        }

        public override byte 
                Func_InterfaceId
		{
			get
			{
				return 27;
			}
		}

		
		public override TU16 DefaultTimeOut
		{
			get
			{

				return (TU16)(ushort)0;
			}
		}
		/// <summary>
		/// Each value goes through its DeviceValueType serializer. Keep first ahead of second here
		/// and in ParseBinaryStream, or the two values swap when read back.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
                ((DeviceValueType)first).ToBinaryStream(writer);
                ((DeviceValueType)second).ToBinaryStream(writer);
			}
			catch(Exception)
			{
				throw;
			}

		}
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
                // Each UnPack moves the reader past one TD64, so the second read starts where the
                // first one ended.
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TD64>(reader, out first);
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TD64>(reader, out second);

                this.Parsed = ParsedStatus.Parsed;

			}
			catch (Exception)
            {
                // Status is set to Failed before rethrowing, so code that catches the exception
                // can still see that this instance did not parse.
                this.Parsed = ParsedStatus.Failed;
                throw;
			}
		}
	}
}

/*
 * Builds the device's reply to TurnToVa with function id 25 on interface 48. The reply carries no
 * payload: ToBinaryStream writes nothing, and ParseBinaryStream reads no bytes and only sets
 * Parsed.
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
    internal class TurnToVaResponse : DeviceResponse<TurnToVaResponse>
    {
        /// <summary>
        /// The constant's name has no Response suffix, unlike the other replies, but the value
        /// equals Func_Id below.
        /// </summary>
        public const byte TurnToVaFuncId = 25;
        public TurnToVaResponse()
        {
           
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
                return 25;
            }
        }

        /// <summary>
        /// Name under which this reply reports the function, alongside id 25.
        /// </summary>
        public override string Func_Name
        {
            get
            {
                return "TurnToVa";
            }
        }

        /// <summary>
        /// Interface 48 is the same value every request and response here returns.
        /// </summary>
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
        /// No fields exist, so nothing is written.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
          
        }
        /// <summary>
        /// count is ignored and the reader is not advanced. Parsed here is the inherited base
        /// member, the same one the other classes set through base.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Parsed = ParsedStatus.ParseSucess;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.ParseFailed;
                throw;
            }
        }
    }
}

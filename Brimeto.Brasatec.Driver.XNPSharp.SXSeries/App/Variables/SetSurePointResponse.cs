/*
 * Builds the device's empty acknowledgement of SetSurePoint. It writes nothing, and parsing reads
 * nothing and only marks the message parsed. Its id 26, interface 48 and name match
 * SetSurePointRequest.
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
    internal class SetSurePointResponse : DeviceResponse<SetSurePointResponse>
    {
        /// <summary>
        /// Same value as Func_Id below and as the request's SetSurePointFuncId.
        /// </summary>
        public const byte SetSurePointResponseFuncId = 26;
        public SetSurePointResponse()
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
                return 26;
            }
        }
    
        /// <summary>
        /// Name shared with SetSurePointRequest so the pair reports the same function.
        /// </summary>
        public override string Func_Name
        {
            get
            {
                return "SetSurePoint";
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
        /// Returns zero, the same value as the paired request.
        /// </summary>
        public override TU16 DefaultTimeOut
        {
            get
            {
                return 0;
            }
        }
       
        /// <summary>
        /// The reply has no payload, so nothing is written.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        /// <summary>
        /// count is ignored and the reader is not advanced.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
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

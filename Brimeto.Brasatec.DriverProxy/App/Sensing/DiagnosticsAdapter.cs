/*
 * Forwards diagnostic set and get commands, unchanged, to the driver's diagnostics proxy for the
 * given interface.
 */
using System;
using Brimeto.Brasatec.DriverCommon.Interfaces.Diagnostics;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

namespace App.Sensing
{
    class DiagnosticsAdapter : BrasatecDiagnosticsBase
    {
        private readonly ProxySensor _proxySensor;
        private readonly IBrasatecDiagnosticsProxy _diag;

        public DiagnosticsAdapter(ProxySensor proxySensor, IBrasatecInterfaceProxy brasatecInterfaceProxy)
        {
            _proxySensor = proxySensor;
            _diag = IBrasatecDiagnosticsProxy.getBrasatecDiagnostics(brasatecInterfaceProxy);
        }

        public override void SendSetCommand(byte id, byte[] command, byte responseId)
        {
            _diag.sendSetCommand(id, command, responseId);
        }

        public override byte[] SendGetCommand(byte id, byte[] command, byte responseId)
        {
            // The driver fills a fixed 1024-byte buffer and returns how many bytes it wrote; only
            // that many are copied out, for example 12 bytes gives a 12-element array. A length of
            // zero or less gives null.
            var buffer = new byte[1024];
            var length = _diag.sendGetCommand(id, command, responseId, buffer);
            if (length > 0)
            {
                var res = new byte[length];
                Array.Copy(buffer, res, length);
                return res;
            }

            return null;
        }
    }
}

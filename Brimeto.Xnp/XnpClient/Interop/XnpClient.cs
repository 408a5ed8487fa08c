/*
 * Defines two internal enums with explicit integer values: call result codes and a choice of
 * carrier detect method.
 */
using System;

namespace Brimeto.Xnp.XnpClient.Interop
{
    internal enum XnpClientResult
    {
        /// <summary>
        /// Ok is zero, so a default XnpClientResult value reads as Ok.
        /// </summary>
        Ok = 0,
        Error = 1,
        InvalidPointer = 2,
        InvalidLink = 3,
        NotConnected = 4,
        InvalidParameter = 5,
        Exception = 6,
        WrongAddress = 7,
        AllocationError = 8
    }

    internal enum XnpClientCirronetCarrierDetectMethod
    {
        DCD = 0,
        RING = 1
    }
}

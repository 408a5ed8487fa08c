using System.Collections.Generic;
using Brimeto.Types.Devices;

namespace Brimeto.Xnp.Wrapper.Reflection
{
    /// <summary>
    /// Dictionary of 32 bit id to <see cref="DeviceFuncBase"/> pairs.
    /// </summary>
    internal class FunctionMap : Dictionary<uint, DeviceFuncBase>
    {
        /// <summary>
        /// Assembles a 32 bit key from two 16 bit ids 
        /// </summary>
        /// <param name="interfaceId">the protocol interface id</param>
        /// <param name="functionId">the protocol interface function id</param>
        /// <returns></returns>
        public static uint GetKey(ushort interfaceId, ushort functionId)
        {
            // Interface id goes into the upper 16 bits and function id into the lower 16, for
            // example interface 0x0003 and function 0x0010 give 0x00030010.
            return (uint)(interfaceId << 16 | functionId);
        }

        /// <summary>
        /// Disassembles a 32 bit key to the interface id
        /// </summary>
        public static ushort GetInterfaceId(uint key)
        {
            // Inverse of GetKey for the upper half, so 0x00030010 yields 3.
            return (ushort)((key & 0xFFFF0000) >> 16);
        }

        /// <summary>
        /// Disassemble a 32 bit key to the function id
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static ushort GetFunctionId(uint key)
        {
            // Inverse of GetKey for the lower half, so 0x00030010 yields 0x10.
            return (ushort)(key & 0xFFFF);
        }
    }
}

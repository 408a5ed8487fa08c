/*
 * Decides whether the code runs on a Yuma2 device by calling QueryXBayStatus in Yuma2Api.dll. Only
 * a success code gives true. The status byte is ignored, and any exception, such as the DLL
 * failing to load, gives false.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec
{
    internal static class BrimetoRt71GApi
    {
        [DllImport("Yuma2Api.dll")]
        private static extern BrimetoError QueryXBayStatus(out byte nStatus);

        internal static bool IsRunningOnYuma2()
        {
            byte nStatus;

            try
            {
                if (QueryXBayStatus(out nStatus) != BrimetoError.BRIMETO_ERROR_SUCCESS)
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        enum BrimetoError
        {
            BRIMETO_ERROR_SUCCESS = 0
        }
    }
}

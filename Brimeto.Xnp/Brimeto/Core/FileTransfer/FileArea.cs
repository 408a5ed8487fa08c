/*
 * Byte codes for file areas, 0 to 9 consecutively plus Temp at 255.
 */
namespace Brimeto.Core.FileTransfer 
{
    internal enum FileArea : byte
    {
        None = 0,
        Scan = 1,
        Images = 2,
        Trace = 3,
        Service = 4,
        Variables = 5,
        Firmware = 6,
        ThumbDrive = 7,
        Memory = 8,
        Panorama = 9,
        Temp = 255
    }
}

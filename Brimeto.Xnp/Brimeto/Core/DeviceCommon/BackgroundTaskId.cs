/*
 * Background task identifiers stored as uint: Tracking is 1, Video 2.
 */
namespace Brimeto.Core.DeviceCommon
{
    internal enum BackgroundTaskId : uint
    {
        Tracking = 1,
        Video = 2
    }
}

namespace Brimeto.Core.InstrumentConnect
{
    /// <summary>
    /// Only a single function is defined.
    /// </summary>
    internal enum FunctionId : byte
    {
        // The function was renamed from Update to Prepare in version 12.0.0
        Prepare = 1
    }
}

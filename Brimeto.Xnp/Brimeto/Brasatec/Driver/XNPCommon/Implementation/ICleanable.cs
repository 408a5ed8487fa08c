namespace Brimeto.Brasatec.Driver.XNPCommon.Implementation
{
    /// <summary>
    /// A sensor interface implementation that lets go of the instrument (event handlers) when the
    /// sensor drops it on reconnect.
    /// </summary>
    internal interface ICleanable
    {
        void Clean();
    }
}

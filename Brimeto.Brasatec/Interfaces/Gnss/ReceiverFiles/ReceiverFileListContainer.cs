namespace Brimeto.Brasatec.Interfaces.Gnss.ReceiverFiles
{
    /// <summary>
    /// The files stored on the receiver.
    /// </summary>
    public class ReceiverFileListContainer
    {
    }
}

namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The parameters of the link that carries the correction data.
    /// </summary>
    public interface ILinkParameter
    {
    }
}

namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// An additional feature of the RTK survey.
    /// </summary>
    public interface IRtkFeature
    {
    }
}

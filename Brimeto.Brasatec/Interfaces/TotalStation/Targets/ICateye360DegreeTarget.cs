namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// The interface of a 360 degree cateye target.
    /// </summary>
    public interface ICateye360DegreeTarget : ITarget
    {
    }
}

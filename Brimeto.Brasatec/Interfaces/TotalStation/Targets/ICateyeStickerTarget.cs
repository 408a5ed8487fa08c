namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// The interface of a cateye sticker target.
    /// </summary>
    public interface ICateyeStickerTarget : ITarget
    {
    }
}

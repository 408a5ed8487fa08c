namespace Melvovex.Container
{
    /// <summary>
    /// A record Container stores: XML-serialized under its lowercased type name.
    /// </summary>
    public interface IContainerData
    {
    }
}

namespace ContainerDefine
{
    /// <summary>
    /// Prism in use.
    /// </summary>
    public enum PrismType
    {
        Standard
    }
}

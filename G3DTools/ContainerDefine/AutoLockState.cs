namespace ContainerDefine
{
    /// <summary>
    /// Lock state of the target: Standard (no auto-lock), Prism (locked on a prism) or Lost.
    /// </summary>
    public enum AutoLockState
    {
        Standard,
        Prism,
        Lost
    }
}

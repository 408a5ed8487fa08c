namespace Brimeto.Brasatec.Interfaces.StatusLight
{
    /// <summary>
    /// The lights of a sensor.
    /// </summary>
    public enum StatusLightType
    {
        /// <summary>
        /// The status light.
        /// </summary>
        StatusLight,

        /// <summary>
        /// The laser pointer.
        /// </summary>
        Laser,

        /// <summary>
        /// The red laser.
        /// </summary>
        RedLaser,

        /// <summary>
        /// The internal light.
        /// </summary>
        InternalLight,

        /// <summary>
        /// The lights left and right on the handle.
        /// </summary>
        HandleLightLeftRight
    }
}

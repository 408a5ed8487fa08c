namespace MessageDefine
{
    /// <summary>
    /// Tilt state as the client layer reads it. TiltState_Invalid means no tilt fault is flagged,
    /// the instrument being level within the compensator's range (BubbleControl shows green).
    /// </summary>
    public enum em_TiltState
    {
        TiltState_Invalid,
        TiltState_OutOfRange
    }

    /// <summary>
    /// Connection state as the client layer reads it. State_UnConnect: no connection was ever made.
    /// </summary>
    public enum em_ConnectionState
    {
        State_UnConnect,
        State_Connecting,
        State_Connected,
        State_Disconnecting,
        State_Disconnectd
    }

    /// <summary>
    /// Whether a joystick turn is running.
    /// </summary>
    public enum em_TurningState
    {
        EM_TURNING_NOTTURNING,
        EM_TURNING_TURNING
    }

    /// <summary>
    /// Whether a turn to an angle (or a face change) is running.
    /// </summary>
    public enum em_TurnToState
    {
        EM_TURNTO_NONE,
        EM_TURNTO_TURNING
    }

    /// <summary>
    /// White balance of the live view.
    /// </summary>
    public enum em_WhiteBalanceType
    {
        EM_WHITEBALANCE_AUTO,
        EM_WHITEBALANCE_DAYLIGHT,
        EM_WHITEBALANCE_CLOUDY,
        EM_WHITEBALANCE_INCANDESCENT
    }

    /// <summary>
    /// Lock state of the target; same members, in the same order, as ContainerDefine.AutoLockState.
    /// </summary>
    public enum em_AutoLockState
    {
        EM_AUTOLOCK_STANDARD,
        EM_AUTOLOCK_PRISM,
        EM_AUTOLOCK_LOST
    }

    /// <summary>
    /// Prism in use; same members, in the same order, as ContainerDefine.PrismType.
    /// </summary>
    public enum em_PrismType
    {
        EM_PRISM_STANDARD
    }
}

namespace Brimeto.Brasatec.Interfaces
{
    /// <summary>
    /// The streaming state of a streaming interface (tilt, idle angles, positioning, satellites,
    /// video). The drivers name the same four states in several ways; each other name is an
    /// alias of one of the four.
    /// </summary>
    public enum StreamingState
    {
        /// <summary>
        /// No values are streamed.
        /// </summary>
        Stopped = 0,

        /// <summary>
        /// The streaming is being started.
        /// </summary>
        Starting = 1,

        /// <summary>
        /// The values are streamed.
        /// </summary>
        Streaming = 2,

        /// <summary>
        /// The streaming is being stopped.
        /// </summary>
        Stopping = 3,

        /// <summary>Same as <see cref="Stopped"/>.</summary>
        NotStreaming = Stopped,

        /// <summary>Same as <see cref="Stopped"/>.</summary>
        NotInStreaming = Stopped,

        /// <summary>Same as <see cref="Stopped"/>.</summary>
        STOPPED = Stopped,

        /// <summary>Same as <see cref="Stopped"/>: the state before the first start.</summary>
        NotInitialized = Stopped,

        /// <summary>Same as <see cref="Stopped"/>.</summary>
        Missing = Stopped,

        /// <summary>Same as <see cref="Stopped"/>: streaming can be started.</summary>
        Available = Stopped,

        /// <summary>Same as <see cref="Stopped"/>.</summary>
        Paused = Stopped,

        /// <summary>Same as <see cref="Starting"/>: a paused stream on its way to streaming.</summary>
        Idle = Starting,

        /// <summary>Same as <see cref="Starting"/>.</summary>
        StartPending = Starting,

        /// <summary>Same as <see cref="Starting"/>.</summary>
        StartInProgress = Starting,

        /// <summary>Same as <see cref="Starting"/>.</summary>
        STARTING = Starting,

        /// <summary>Same as <see cref="Streaming"/>.</summary>
        Started = Streaming,

        /// <summary>Same as <see cref="Streaming"/>.</summary>
        STARTED = Streaming,

        /// <summary>Same as <see cref="Streaming"/>.</summary>
        PerformingStreaming = Streaming,

        /// <summary>Same as <see cref="Streaming"/>.</summary>
        Active = Streaming,

        /// <summary>Same as <see cref="Stopping"/>.</summary>
        StopPending = Stopping,

        /// <summary>Same as <see cref="Stopping"/>.</summary>
        StopInProgress = Stopping,

        /// <summary>Same as <see cref="Stopping"/>.</summary>
        STOPPING = Stopping,

        /// <summary>Same as <see cref="Stopping"/>.</summary>
        Terminating = Stopping,

        /// <summary>Same as <see cref="Stopping"/>.</summary>
        Pausing = Stopping,

        /// <summary>Same as <see cref="Stopping"/>.</summary>
        OnHold = Stopping
    }
}

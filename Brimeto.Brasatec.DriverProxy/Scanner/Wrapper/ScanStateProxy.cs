namespace Brimeto.Brasatec.DriverProxy.Scanner.Wrapper
{
    /// <summary>
    /// Implicit ordinals mirrored from native code. Each entry also needs a matching pair in
    /// ScanStateMap, or state reads will fail.
    /// </summary>
    public enum ScanStateProxy
    {
        /*! \cond doxygenGerman */
        ScanState_Idle, /*!< \brief Idle: Bereit zum erfassen*/
        ScanState_Starting, /*!< \brief Starting: Eine Erfassungs wird gestartet, hier werden alle erforderlichen Einstellung gestetzt. */
        ScanState_Running, /*!< \brief Running: Es laüft gerade eine Erfassung. */
        ScanState_Suspending, /*!< \brief Suspending: wird gestartet um die Erfassung zu pausieren. */
        ScanState_Suspended, /*!< \brief Suspended: Die Erfassung wurde pausiert. */
        ScanState_Resuming, /*!< \brief Resuming: wird gestartet um die Erfassung fortzusetzen. */
        ScanState_Stopping, /*!< \brief Stopping: wird gestartet um die Erfassung zu stoppen. */
        /*! \endcond */
    };
}

using System;
using System.Runtime.InteropServices;

namespace AutolockCalibrationBridge {

/// <summary>
/// The entry points of the native total station library that the wrappers call.
/// </summary>
internal partial class NativeMethods {

  /// <summary>
  /// Every import binds to the same native library, loaded on the first call to any of them; if the
  /// DLL cannot be found, DllNotFoundException is raised at that call, and an unknown export raises
  /// EntryPointNotFoundException. No CallingConvention is given, so the default Winapi applies,
  /// which is stdcall on 32-bit Windows. Here the managed name differs from the EntryPoint string;
  /// only that string decides the binding, so the method may be renamed but the string must stay
  /// exactly as it is. The argument is a raw IntPtr, so nothing keeps the object behind it alive
  /// during the call.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_akv")]
  public static extern IntPtr CSharp_IBrasatecServiceInfoProxy_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// Bound only by its EntryPoint string. Raw pointers in and out: the caller must keep the source
  /// object alive itself until the result has been wrapped.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_alt")]
  public static extern IntPtr CSharp_IBrasatecServoFocusProxy_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// Bound only by its EntryPoint string; jarg1 is a raw pointer with no lifetime guard from the
  /// marshaller.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_alv")]
  public static extern IntPtr CSharp_IBrasatecReticleProxy_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// Bound only by its EntryPoint string; the result is a raw pointer and is only as valid as the
  /// object passed in.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_aly")]
  public static extern IntPtr CSharp_IBrasatecSearchProxy_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// getitem takes an int index while size returns uint; nothing on this side checks the index, so
  /// callers must compare it with size first. Items come back as int, so managed enum numbering
  /// must match the native values.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_Brimeto360CheckIdModeVector_getitem")]
  public static extern int Brimeto360CheckIdModeVector_getitem(HandleRef jarg1, int jarg2);

  /// <summary>
  /// A uint count: an unchecked cast to int wraps above int.MaxValue, e.g. 3000000000 becomes
  /// -1294967296.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_Brimeto360CheckIdModeVector_size")]
  public static extern uint Brimeto360CheckIdModeVector_size(HandleRef jarg1);

  /// <summary>
  /// Same index rule as the other vectors: check against BrimetoMultiTrackCheckIdModeVector_size
  /// before calling.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_BrimetoMultiTrackCheckIdModeVector_getitem")]
  public static extern int BrimetoMultiTrackCheckIdModeVector_getitem(HandleRef jarg1, int jarg2);

  /// <summary>
  /// uint count; convert with care before using it as an int loop bound.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_BrimetoMultiTrackCheckIdModeVector_size")]
  public static extern uint BrimetoMultiTrackCheckIdModeVector_size(HandleRef jarg1);

  /// <summary>
  /// The returned int is a native button type value and must line up with the managed enum
  /// numbering.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ButtonTypeVector_getitem")]
  public static extern int ButtonTypeVector_getitem(HandleRef jarg1, int jarg2);

  /// <summary>
  /// uint count of button types; zero means an empty vector.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ButtonTypeVector_size")]
  public static extern uint ButtonTypeVector_size(HandleRef jarg1);

  /// <summary>
  /// The returned int is a native correction value type; the same numbering is used by
  /// IBrasatecCorrectionValuesProxy_getError.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_CorrectionValueTypeVector_getitem")]
  public static extern int CorrectionValueTypeVector_getitem(HandleRef jarg1, int jarg2);

  /// <summary>
  /// uint count of correction value types.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_CorrectionValueTypeVector_size")]
  public static extern uint CorrectionValueTypeVector_size(HandleRef jarg1);

  /// <summary>
  /// Release imports take a HandleRef, so the wrapper cannot be collected while the native call
  /// runs.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IBrasatecDisplayBetaProxy")]
  public static extern void CSharp_delete_IBrasatecDisplayBetaProxy(HandleRef jarg1);

  /// <summary>
  /// The HandleRef keeps the wrapper reachable until this native call returns.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IBrasatecFaceProxy")]
  public static extern void CSharp_delete_IBrasatecFaceProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IBrasatecHorizontalAngleAdjustmentProxy")]
  public static extern void CSharp_delete_IBrasatecHorizontalAngleAdjustmentProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IBrasatecIdleAnglesProxy")]
  public static extern void CSharp_delete_IBrasatecIdleAnglesProxy(HandleRef jarg1);

  /// <summary>
  /// Release import for the native collimation error calibration that
  /// CollimationErrorCalibrationAdapter works through.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_ICollimationErrorCalibrationProxy")]
  public static extern void CSharp_delete_ICollimationErrorCalibrationProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_ICollimationErrorProxy")]
  public static extern void CSharp_delete_ICollimationErrorProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IDirectReflexAdvancedTargetProxy")]
  public static extern void CSharp_delete_IDirectReflexAdvancedTargetProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IDirectReflexHighPowerLaserTargetProxy")]
  public static extern void CSharp_delete_IDirectReflexHighPowerLaserTargetProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IDirectReflexTargetProxy")]
  public static extern void CSharp_delete_IDirectReflexTargetProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IDisplayElementBitmapProxy")]
  public static extern void CSharp_delete_IDisplayElementBitmapProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IGreenHighPowerLaserCalibrationProxy")]
  public static extern void CSharp_delete_IGreenHighPowerLaserCalibrationProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IGreenHighPowerLaserCollimationErrorProxy")]
  public static extern void CSharp_delete_IGreenHighPowerLaserCollimationErrorProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IGreenHighPowerLaserTargetProxy")]
  public static extern void CSharp_delete_IGreenHighPowerLaserTargetProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IIdleAnglesChangedListenerProxy")]
  public static extern void CSharp_delete_IIdleAnglesChangedListenerProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IMeasurementStateChangedListenerProxy")]
  public static extern void CSharp_delete_IMeasurementStateChangedListenerProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_INextServiceDateInfoProxy")]
  public static extern void CSharp_delete_INextServiceDateInfoProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_ISearchProgressListenerProxy")]
  public static extern void CSharp_delete_ISearchProgressListenerProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_ISearchStateChangedListenerProxy")]
  public static extern void CSharp_delete_ISearchStateChangedListenerProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_ITargetAimingParameterProxy")]
  public static extern void CSharp_delete_ITargetAimingParameterProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_ITargetChangedListenerProxy")]
  public static extern void CSharp_delete_ITargetChangedListenerProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_ITiltChangedListenerProxy")]
  public static extern void CSharp_delete_ITiltChangedListenerProxy(HandleRef jarg1);

  /// <summary>
  /// Release import for the tilt compensator calibration that CompensatorCalibrationAdapter works
  /// through.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_ITiltCompensatorCalibrationProxy")]
  public static extern void CSharp_delete_ITiltCompensatorCalibrationProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_ITiltObservationProxy")]
  public static extern void CSharp_delete_ITiltObservationProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_ITiltOffsetProxy")]
  public static extern void CSharp_delete_ITiltOffsetProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_ITiltStateChangedListenerProxy")]
  public static extern void CSharp_delete_ITiltStateChangedListenerProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_ITimeObservationProxy")]
  public static extern void CSharp_delete_ITimeObservationProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_ITrackerCollimationErrorProxy")]
  public static extern void CSharp_delete_ITrackerCollimationErrorProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_ITrackingObservationsListenerProxy")]
  public static extern void CSharp_delete_ITrackingObservationsListenerProxy(HandleRef jarg1);

  /// <summary>
  /// Release import for the type returned by CSharp_ITSObservationProxy_clone.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_ITSObservationProxy")]
  public static extern void CSharp_delete_ITSObservationProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_ITurningStateChangedListenerProxy")]
  public static extern void CSharp_delete_ITurningStateChangedListenerProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_MeasurementStateChangedEventProxy")]
  public static extern void CSharp_delete_MeasurementStateChangedEventProxy(HandleRef jarg1);

  /// <summary>
  /// Release import paired with CSharp_new_MeasurementTypeVector below.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_MeasurementTypeVector")]
  public static extern void CSharp_delete_MeasurementTypeVector(HandleRef jarg1);

  /// <summary>
  /// Release import for points from CSharp_new_PointProxy and the getStartPoint calls.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_PointProxy")]
  public static extern void CSharp_delete_PointProxy(HandleRef jarg1);

  /// <summary>
  /// Release import paired with CSharp_new_Prism360DegreeTargetLockModeVector.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_Prism360DegreeTargetLockModeVector")]
  public static extern void CSharp_delete_Prism360DegreeTargetLockModeVector(HandleRef jarg1);

  /// <summary>
  /// Release import paired with CSharp_new_RadioModeVector.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_RadioModeVector")]
  public static extern void CSharp_delete_RadioModeVector(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_SearchStateChangedEventProxy")]
  public static extern void CSharp_delete_SearchStateChangedEventProxy(HandleRef jarg1);

  /// <summary>
  /// Release import for every StatusLightConfigurationVector constructor below.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_StatusLightConfigurationVector")]
  public static extern void CSharp_delete_StatusLightConfigurationVector(HandleRef jarg1);

  /// <summary>
  /// Release import paired with CSharp_new_TurnToFeatureTypeVector.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_TurnToFeatureTypeVector")]
  public static extern void CSharp_delete_TurnToFeatureTypeVector(HandleRef jarg1);

  /// <summary>
  /// Release import for every TurnToFeatureVector constructor below.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_TurnToFeatureVector")]
  public static extern void CSharp_delete_TurnToFeatureVector(HandleRef jarg1);

  /// <summary>
  /// Takes the owner by HandleRef and returns a raw pointer; a zero pointer stands for no object.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_getCollimationErrorCalibration")]
  public static extern IntPtr CSharp_getCollimationErrorCalibration(HandleRef jarg1);

  /// <summary>
  /// Raw pointer result; the caller wraps it and decides when it is released through
  /// CSharp_delete_IGreenHighPowerLaserCalibrationProxy.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_getGreenHighPowerLaserCalibrationProxy")]
  public static extern IntPtr CSharp_getGreenHighPowerLaserCalibrationProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecDisplayBetaProxy_clearDisplay")]
  public static extern void CSharp_IBrasatecDisplayBetaProxy_clearDisplay(HandleRef jarg1);

  /// <summary>
  /// jarg2 is the native display element type value and must use the native numbering.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecDisplayBetaProxy_createDisplayElement")]
  public static extern IntPtr CSharp_IBrasatecDisplayBetaProxy_createDisplayElement(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecDisplayBetaProxy_getBrasatecDisplayBeta")]
  public static extern IntPtr CSharp_IBrasatecDisplayBetaProxy_getBrasatecDisplayBeta(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecDisplayBetaProxy_getDefaultButtonListener")]
  public static extern IntPtr CSharp_IBrasatecDisplayBetaProxy_getDefaultButtonListener(HandleRef jarg1);

  /// <summary>
  /// bool without MarshalAs crosses as a 4-byte value by default, so the native return type must be
  /// 4 bytes wide as well.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecDisplayBetaProxy_getIllumination")]
  public static extern bool CSharp_IBrasatecDisplayBetaProxy_getIllumination(HandleRef jarg1);

  /// <summary>
  /// jarg2 is a native element type value; the result is a 4-byte bool.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecDisplayBetaProxy_isSupported")]
  public static extern bool CSharp_IBrasatecDisplayBetaProxy_isSupported(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Returns a new vector pointer; delete_DisplayElementTypeVector is the matching release import.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecDisplayBetaProxy_listSupportedElementTypes")]
  public static extern IntPtr CSharp_IBrasatecDisplayBetaProxy_listSupportedElementTypes(HandleRef jarg1);

  /// <summary>
  /// The listener is guarded by its HandleRef only for this call; if the native side keeps it, the
  /// managed caller must hold the wrapper for that whole time.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecDisplayBetaProxy_setButtonListener")]
  public static extern void CSharp_IBrasatecDisplayBetaProxy_setButtonListener(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The bool argument crosses as a 4-byte value by default.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecDisplayBetaProxy_setIllumination")]
  public static extern void CSharp_IBrasatecDisplayBetaProxy_setIllumination(HandleRef jarg1, bool jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecDisplayBetaProxy_SWIGUpcast")]
  public static extern IntPtr CSharp_IBrasatecDisplayBetaProxy_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// jarg2 is passed by HandleRef, so its wrapper stays alive until the native update returns.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecDisplayBetaProxy_updateDisplay")]
  public static extern void CSharp_IBrasatecDisplayBetaProxy_updateDisplay(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecFaceProxy_changeFace")]
  public static extern void CSharp_IBrasatecFaceProxy_changeFace(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecFaceProxy_getBrasatecFace")]
  public static extern IntPtr CSharp_IBrasatecFaceProxy_getBrasatecFace(HandleRef jarg1);

  /// <summary>
  /// The face comes back as its native int value.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecFaceProxy_getFace")]
  public static extern int CSharp_IBrasatecFaceProxy_getFace(HandleRef jarg1);

  /// <summary>
  /// jarg2 is the native face value; the 4-byte bool reports support.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecFaceProxy_isInstrumentFaceSupported")]
  public static extern bool CSharp_IBrasatecFaceProxy_isInstrumentFaceSupported(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Returns a new vector pointer; delete_InstrumentFaceVector is the matching release import.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecFaceProxy_listSupportedInstrumentFaces")]
  public static extern IntPtr CSharp_IBrasatecFaceProxy_listSupportedInstrumentFaces(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecFaceProxy_SWIGUpcast")]
  public static extern IntPtr CSharp_IBrasatecFaceProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecHorizontalAngleAdjustmentProxy_getBrasatecHorizontalAngleAdjustment")]
  public static extern IntPtr CSharp_IBrasatecHorizontalAngleAdjustmentProxy_getBrasatecHorizontalAngleAdjustment(HandleRef jarg1);

  /// <summary>
  /// The offset crosses as a double with no conversion on this side.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecHorizontalAngleAdjustmentProxy_getHorizontalAngleOffset")]
  public static extern double CSharp_IBrasatecHorizontalAngleAdjustmentProxy_getHorizontalAngleOffset(HandleRef jarg1);

  /// <summary>
  /// The offset is passed through as a double unchanged; any range check is up to the native side.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecHorizontalAngleAdjustmentProxy_setHorizontalAngleOffset")]
  public static extern void CSharp_IBrasatecHorizontalAngleAdjustmentProxy_setHorizontalAngleOffset(HandleRef jarg1, double jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecHorizontalAngleAdjustmentProxy_SWIGUpcast")]
  public static extern IntPtr CSharp_IBrasatecHorizontalAngleAdjustmentProxy_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// The HandleRef guards the listener only during this call; a registered listener must be held by
  /// the managed side until it is removed again.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecIdleAnglesProxy_addIdleAnglesChangedListener")]
  public static extern void CSharp_IBrasatecIdleAnglesProxy_addIdleAnglesChangedListener(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Same lifetime rule as addIdleAnglesChangedListener: hold the listener wrapper while it is
  /// registered.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecIdleAnglesProxy_addStreamingStateChangedListener")]
  public static extern void CSharp_IBrasatecIdleAnglesProxy_addStreamingStateChangedListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecIdleAnglesProxy_getBrasatecIdleAngles")]
  public static extern IntPtr CSharp_IBrasatecIdleAnglesProxy_getBrasatecIdleAngles(HandleRef jarg1);

  /// <summary>
  /// Returns a raw pointer to a native angles object; the caller wraps it.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecIdleAnglesProxy_getIdleAngles")]
  public static extern IntPtr CSharp_IBrasatecIdleAnglesProxy_getIdleAngles(HandleRef jarg1);

  /// <summary>
  /// The streaming state comes back as its native int value.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecIdleAnglesProxy_getStreamingState")]
  public static extern int CSharp_IBrasatecIdleAnglesProxy_getStreamingState(HandleRef jarg1);

  /// <summary>
  /// Pass the same listener object that was added; a different wrapper refers to a different native
  /// object.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecIdleAnglesProxy_removeIdleAnglesChangedListener")]
  public static extern void CSharp_IBrasatecIdleAnglesProxy_removeIdleAnglesChangedListener(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The listener passed must be the one given to addStreamingStateChangedListener.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecIdleAnglesProxy_removeStreamingStateChangedListener")]
  public static extern void CSharp_IBrasatecIdleAnglesProxy_removeStreamingStateChangedListener(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Void call; failure reporting, if any, is up to the native side.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecIdleAnglesProxy_startStreamingIdleAngles")]
  public static extern void CSharp_IBrasatecIdleAnglesProxy_startStreamingIdleAngles(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecIdleAnglesProxy_stopStreamingIdleAngles")]
  public static extern void CSharp_IBrasatecIdleAnglesProxy_stopStreamingIdleAngles(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecIdleAnglesProxy_SWIGUpcast")]
  public static extern IntPtr CSharp_IBrasatecIdleAnglesProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ICollimationErrorCalibrationProxy_SWIGUpcast")]
  public static extern IntPtr CSharp_ICollimationErrorCalibrationProxy_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// Double result, passed through with no unit conversion here.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ICollimationErrorProxy_getHorizontalAngle")]
  public static extern double CSharp_ICollimationErrorProxy_getHorizontalAngle(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ICollimationErrorProxy_getVerticalAngle")]
  public static extern double CSharp_ICollimationErrorProxy_getVerticalAngle(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ICollimationErrorProxy_SWIGUpcast")]
  public static extern IntPtr CSharp_ICollimationErrorProxy_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// Max and min, and their limits, are separate exports; reading all four takes four native calls.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IDirectReflexAdvancedTargetProxy_getDRSearchRangeMax")]
  public static extern double CSharp_IDirectReflexAdvancedTargetProxy_getDRSearchRangeMax(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IDirectReflexAdvancedTargetProxy_getDRSearchRangeMaxLimit")]
  public static extern double CSharp_IDirectReflexAdvancedTargetProxy_getDRSearchRangeMaxLimit(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IDirectReflexAdvancedTargetProxy_getDRSearchRangeMin")]
  public static extern double CSharp_IDirectReflexAdvancedTargetProxy_getDRSearchRangeMin(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IDirectReflexAdvancedTargetProxy_getDRSearchRangeMinLimit")]
  public static extern double CSharp_IDirectReflexAdvancedTargetProxy_getDRSearchRangeMinLimit(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IDirectReflexAdvancedTargetProxy_isUsingWeakSignal")]
  public static extern bool CSharp_IDirectReflexAdvancedTargetProxy_isUsingWeakSignal(HandleRef jarg1);

  /// <summary>
  /// Setting max and min are two separate native calls; no import sets both at once, so the order
  /// is the caller's choice.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IDirectReflexAdvancedTargetProxy_setDRSearchRangeMax")]
  public static extern void CSharp_IDirectReflexAdvancedTargetProxy_setDRSearchRangeMax(HandleRef jarg1, double jarg2);

  /// <summary>
  /// The minimum is sent as a double unchanged; nothing here compares it with the maximum.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IDirectReflexAdvancedTargetProxy_setDRSearchRangeMin")]
  public static extern void CSharp_IDirectReflexAdvancedTargetProxy_setDRSearchRangeMin(HandleRef jarg1, double jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IDirectReflexAdvancedTargetProxy_SWIGUpcast")]
  public static extern IntPtr CSharp_IDirectReflexAdvancedTargetProxy_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// The bool argument crosses as a 4-byte value by default.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IDirectReflexAdvancedTargetProxy_useWeakSignal")]
  public static extern void CSharp_IDirectReflexAdvancedTargetProxy_useWeakSignal(HandleRef jarg1, bool jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IDirectReflexHighPowerLaserTargetProxy_getLaserOffset")]
  public static extern double CSharp_IDirectReflexHighPowerLaserTargetProxy_getLaserOffset(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IDirectReflexHighPowerLaserTargetProxy_SWIGUpcast")]
  public static extern IntPtr CSharp_IDirectReflexHighPowerLaserTargetProxy_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// 4-byte bool return.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IDirectReflexTargetProxy_getLaserPointerActive")]
  public static extern bool CSharp_IDirectReflexTargetProxy_getLaserPointerActive(HandleRef jarg1);

  /// <summary>
  /// 4-byte bool argument.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IDirectReflexTargetProxy_setLaserPointerActive")]
  public static extern void CSharp_IDirectReflexTargetProxy_setLaserPointerActive(HandleRef jarg1, bool jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IDirectReflexTargetProxy_SWIGUpcast")]
  public static extern IntPtr CSharp_IDirectReflexTargetProxy_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// The maximum height comes back as int.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IDisplayElementBitmapProxy_getMaxBitmapHeight")]
  public static extern int CSharp_IDisplayElementBitmapProxy_getMaxBitmapHeight(HandleRef jarg1);

  /// <summary>
  /// The maximum width comes back as int.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IDisplayElementBitmapProxy_getMaxBitmapWidth")]
  public static extern int CSharp_IDisplayElementBitmapProxy_getMaxBitmapWidth(HandleRef jarg1);

  /// <summary>
  /// Returns a raw pointer to a point; CSharp_delete_PointProxy is the release import for that
  /// type.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IDisplayElementBitmapProxy_getStartPoint")]
  public static extern IntPtr CSharp_IDisplayElementBitmapProxy_getStartPoint(HandleRef jarg1);

  /// <summary>
  /// Length comes back as int.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IDisplayElementBitmapProxy_getStreamLength")]
  public static extern int CSharp_IDisplayElementBitmapProxy_getStreamLength(HandleRef jarg1);

  /// <summary>
  /// The point is passed by HandleRef and guarded only while this call runs.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IDisplayElementBitmapProxy_setStartPoint")]
  public static extern void CSharp_IDisplayElementBitmapProxy_setStartPoint(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The byte array is pinned or copied only for the duration of the call, so native code must not
  /// keep its address. jarg3 is the length the native side reads; nothing here checks it against
  /// the array length.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IDisplayElementBitmapProxy_setStream")]
  public static extern void CSharp_IDisplayElementBitmapProxy_setStream(HandleRef jarg1, byte[] jarg2, int jarg3);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IDisplayElementBitmapProxy_SWIGUpcast")]
  public static extern IntPtr CSharp_IDisplayElementBitmapProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IGreenHighPowerLaserCalibrationProxy_SWIGUpcast")]
  public static extern IntPtr CSharp_IGreenHighPowerLaserCalibrationProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IGreenHighPowerLaserCollimationErrorProxy_SWIGUpcast")]
  public static extern IntPtr CSharp_IGreenHighPowerLaserCollimationErrorProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IGreenHighPowerLaserTargetProxy_getDistance")]
  public static extern double CSharp_IGreenHighPowerLaserTargetProxy_getDistance(HandleRef jarg1);

  /// <summary>
  /// The laser mode comes back as its native int value.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IGreenHighPowerLaserTargetProxy_getLaserMode")]
  public static extern int CSharp_IGreenHighPowerLaserTargetProxy_getLaserMode(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IGreenHighPowerLaserTargetProxy_getState")]
  public static extern int CSharp_IGreenHighPowerLaserTargetProxy_getState(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IGreenHighPowerLaserTargetProxy_setDistance")]
  public static extern void CSharp_IGreenHighPowerLaserTargetProxy_setDistance(HandleRef jarg1, double jarg2);

  /// <summary>
  /// jarg2 must be a native laser mode value.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IGreenHighPowerLaserTargetProxy_setLaserMode")]
  public static extern void CSharp_IGreenHighPowerLaserTargetProxy_setLaserMode(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IGreenHighPowerLaserTargetProxy_SWIGUpcast")]
  public static extern IntPtr CSharp_IGreenHighPowerLaserTargetProxy_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// The delegate becomes a native function pointer; the marshaller keeps it alive only for this
  /// call, so the caller must hold a reference for as long as native code may call back, or a
  /// callback can reach a collected delegate.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IIdleAnglesChangedListenerProxy_director_connect")]
  public static extern void CSharp_IIdleAnglesChangedListenerProxy_director_connect(HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.IIdleAnglesChangedListenerProxy.SwigDelegateIIdleAnglesChangedListenerProxy_0 jarg2);

  /// <summary>
  /// Event and listener both cross by HandleRef.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IIdleAnglesChangedListenerProxy_onIdleAnglesChanged")]
  public static extern void CSharp_IIdleAnglesChangedListenerProxy_onIdleAnglesChanged(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Same delegate rule as every director_connect: keep the delegate referenced while native
  /// callbacks can occur.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IMeasurementStateChangedListenerProxy_director_connect")]
  public static extern void CSharp_IMeasurementStateChangedListenerProxy_director_connect(HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.IMeasurementStateChangedListenerProxy.SwigDelegateIMeasurementStateChangedListenerProxy_0 jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IMeasurementStateChangedListenerProxy_measurementStateChanged")]
  public static extern void CSharp_IMeasurementStateChangedListenerProxy_measurementStateChanged(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_INextServiceDateInfoProxy_SWIGUpcast")]
  public static extern IntPtr CSharp_INextServiceDateInfoProxy_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// The search progress delegate must stay referenced by the managed side while the listener is
  /// live.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ISearchProgressListenerProxy_director_connect")]
  public static extern void CSharp_ISearchProgressListenerProxy_director_connect(HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ISearchProgressListenerProxy.SwigDelegateISearchProgressListenerProxy_0 jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ISearchProgressListenerProxy_searchProgressChanged")]
  public static extern void CSharp_ISearchProgressListenerProxy_searchProgressChanged(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Keep the delegate referenced for the lifetime of the native listener.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ISearchStateChangedListenerProxy_director_connect")]
  public static extern void CSharp_ISearchStateChangedListenerProxy_director_connect(HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ISearchStateChangedListenerProxy.SwigDelegateISearchStateChangedListenerProxy_0 jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ISearchStateChangedListenerProxy_searchStateChanged")]
  public static extern void CSharp_ISearchStateChangedListenerProxy_searchStateChanged(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Returns a raw pointer to the specific parameter type; the caller wraps it.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITargetAimingParameterProxy_getTargetAimingParameterLostTargetFollowTime")]
  public static extern IntPtr CSharp_ITargetAimingParameterProxy_getTargetAimingParameterLostTargetFollowTime(HandleRef jarg1);

  /// <summary>
  /// The type comes back as its native int value.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITargetAimingParameterProxy_Type")]
  public static extern int CSharp_ITargetAimingParameterProxy_Type(HandleRef jarg1);

  /// <summary>
  /// Keep the target changed delegate referenced while native code may call it.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITargetChangedListenerProxy_director_connect")]
  public static extern void CSharp_ITargetChangedListenerProxy_director_connect(HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ITargetChangedListenerProxy.SwigDelegateITargetChangedListenerProxy_0 jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITargetChangedListenerProxy_targetChanged")]
  public static extern void CSharp_ITargetChangedListenerProxy_targetChanged(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Keep the tilt changed delegate referenced while native code may call it.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITiltChangedListenerProxy_director_connect")]
  public static extern void CSharp_ITiltChangedListenerProxy_director_connect(HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ITiltChangedListenerProxy.SwigDelegateITiltChangedListenerProxy_0 jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITiltChangedListenerProxy_tiltChanged")]
  public static extern void CSharp_ITiltChangedListenerProxy_tiltChanged(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Raw pointer result; CSharp_delete_ITiltCompensatorCalibrationProxy is the release import for
  /// this type.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITiltCompensatorCalibrationProxy_getTiltCompensatorCalibration")]
  public static extern IntPtr CSharp_ITiltCompensatorCalibrationProxy_getTiltCompensatorCalibration(HandleRef jarg1);

  /// <summary>
  /// The EntryPoint string has no underscore before Upcast; it must stay exactly as written for the
  /// lookup to succeed.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITiltCompensatorCalibrationProxyUpcast")]
  public static extern IntPtr CSharp_ITiltCompensatorCalibrationProxyUpcast(IntPtr jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITiltObservationProxy_getSighting")]
  public static extern double CSharp_ITiltObservationProxy_getSighting(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITiltObservationProxy_getTrunnion")]
  public static extern double CSharp_ITiltObservationProxy_getTrunnion(HandleRef jarg1);

  /// <summary>
  /// This EntryPoint string also has no underscore before Upcast; keep it as is.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITiltObservationProxyUpcast")]
  public static extern IntPtr CSharp_ITiltObservationProxyUpcast(IntPtr jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITiltOffsetProxy_getSighting")]
  public static extern double CSharp_ITiltOffsetProxy_getSighting(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITiltOffsetProxy_getTrunnion")]
  public static extern double CSharp_ITiltOffsetProxy_getTrunnion(HandleRef jarg1);

  /// <summary>
  /// EntryPoint without an underscore before Upcast; keep it exactly as written.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITiltOffsetProxyUpcast")]
  public static extern IntPtr CSharp_ITiltOffsetProxyUpcast(IntPtr jarg1);

  /// <summary>
  /// The TiltStateChangedCallback delegate must be held by the caller while the native listener
  /// exists.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITiltStateChangedListenerProxy_director_connect")]
  public static extern void CSharp_ITiltStateChangedListenerProxy_director_connect(HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ITiltStateChangedListenerProxy.TiltStateChangedCallback jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITiltStateChangedListenerProxy_tiltStateChanged")]
  public static extern void CSharp_ITiltStateChangedListenerProxy_tiltStateChanged(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The time comes back as a double; its unit and epoch are those of the native side.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITimeObservationProxy_getTimeUtc")]
  public static extern double CSharp_ITimeObservationProxy_getTimeUtc(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITimeObservationProxy_SWIGUpcast")]
  public static extern IntPtr CSharp_ITimeObservationProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITrackerCollimationErrorProxy_SWIGUpcast")]
  public static extern IntPtr CSharp_ITrackerCollimationErrorProxy_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// Keep the TrackingObservationsCallback delegate referenced while tracking callbacks can arrive.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITrackingObservationsListenerProxy_director_connect")]
  public static extern void CSharp_ITrackingObservationsListenerProxy_director_connect(HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ITrackingObservationsListenerProxy.TrackingObservationsCallback jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITrackingObservationsListenerProxy_observationTracked")]
  public static extern void CSharp_ITrackingObservationsListenerProxy_observationTracked(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Returns a raw pointer; CSharp_delete_ITSObservationProxy is the release import for this type.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITSObservationProxy_clone")]
  public static extern IntPtr CSharp_ITSObservationProxy_clone(HandleRef jarg1);

  /// <summary>
  /// Each sub-observation getter returns a raw pointer; a zero pointer stands for no object.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITSObservationProxy_getAngleAccuracyObservation")]
  public static extern IntPtr CSharp_ITSObservationProxy_getAngleAccuracyObservation(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITSObservationProxy_getAngleObservation")]
  public static extern IntPtr CSharp_ITSObservationProxy_getAngleObservation(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITSObservationProxy_getAnglePrecisionObservation")]
  public static extern IntPtr CSharp_ITSObservationProxy_getAnglePrecisionObservation(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITSObservationProxy_getDistanceAccuracyObservation")]
  public static extern IntPtr CSharp_ITSObservationProxy_getDistanceAccuracyObservation(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITSObservationProxy_getDistanceObservation")]
  public static extern IntPtr CSharp_ITSObservationProxy_getDistanceObservation(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITSObservationProxy_getDistancePrecisionObservation")]
  public static extern IntPtr CSharp_ITSObservationProxy_getDistancePrecisionObservation(HandleRef jarg1);

  /// <summary>
  /// The observation type comes back as its native int value.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITSObservationProxy_getObservationType")]
  public static extern int CSharp_ITSObservationProxy_getObservationType(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITSObservationProxy_getTiltObservation")]
  public static extern IntPtr CSharp_ITSObservationProxy_getTiltObservation(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITSObservationProxy_getTimeObservation")]
  public static extern IntPtr CSharp_ITSObservationProxy_getTimeObservation(HandleRef jarg1);

  /// <summary>
  /// Keep the StateChangedCallback delegate referenced while the native listener exists.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITurningStateChangedListenerProxy_director_connect")]
  public static extern void CSharp_ITurningStateChangedListenerProxy_director_connect(HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ITurningStateChangedListenerProxy.StateChangedCallback jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITurningStateChangedListenerProxy_onTurningStateChanged")]
  public static extern void CSharp_ITurningStateChangedListenerProxy_onTurningStateChanged(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_MeasurementStateChangedEventProxy_getMeasurementState")]
  public static extern int CSharp_MeasurementStateChangedEventProxy_getMeasurementState(HandleRef jarg1);

  /// <summary>
  /// int index against a uint size; check the index first, since no bounds check happens on this
  /// side.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_MeasurementTypeVector_getitem")]
  public static extern int CSharp_MeasurementTypeVector_getitem(HandleRef jarg1, int jarg2);

  /// <summary>
  /// uint count; an unchecked int cast wraps above int.MaxValue.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_MeasurementTypeVector_size")]
  public static extern uint CSharp_MeasurementTypeVector_size(HandleRef jarg1);

  /// <summary>
  /// Creates the native listener with no arguments; callbacks are attached afterwards through
  /// CSharp_IIdleAnglesChangedListenerProxy_director_connect.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_new_IIdleAnglesChangedListenerProxy")]
  public static extern IntPtr CSharp_new_IIdleAnglesChangedListenerProxy();

  /// <summary>
  /// Pair with CSharp_IMeasurementStateChangedListenerProxy_director_connect to attach callbacks
  /// and with its delete import to release.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_new_IMeasurementStateChangedListenerProxy")]
  public static extern IntPtr CSharp_new_IMeasurementStateChangedListenerProxy();

  /// <summary>
  /// Callbacks are attached afterwards through
  /// CSharp_ISearchProgressListenerProxy_director_connect.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_new_ISearchProgressListenerProxy")]
  public static extern IntPtr CSharp_new_ISearchProgressListenerProxy();

  /// <summary>
  /// Callbacks are attached afterwards through
  /// CSharp_ISearchStateChangedListenerProxy_director_connect.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_new_ISearchStateChangedListenerProxy")]
  public static extern IntPtr CSharp_new_ISearchStateChangedListenerProxy();

  /// <summary>
  /// Callbacks are attached afterwards through CSharp_ITargetChangedListenerProxy_director_connect.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_new_ITargetChangedListenerProxy")]
  public static extern IntPtr CSharp_new_ITargetChangedListenerProxy();

  /// <summary>
  /// Callbacks are attached afterwards through CSharp_ITiltChangedListenerProxy_director_connect.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_new_ITiltChangedListenerProxy")]
  public static extern IntPtr CSharp_new_ITiltChangedListenerProxy();

  /// <summary>
  /// Callbacks are attached afterwards through
  /// CSharp_ITiltStateChangedListenerProxy_director_connect.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_new_ITiltStateChangedListenerProxy")]
  public static extern IntPtr CSharp_new_ITiltStateChangedListenerProxy();

  /// <summary>
  /// Callbacks are attached afterwards through
  /// CSharp_ITrackingObservationsListenerProxy_director_connect.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_new_ITrackingObservationsListenerProxy")]
  public static extern IntPtr CSharp_new_ITrackingObservationsListenerProxy();

  /// <summary>
  /// Callbacks are attached afterwards through
  /// CSharp_ITurningStateChangedListenerProxy_director_connect.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_new_ITurningStateChangedListenerProxy")]
  public static extern IntPtr CSharp_new_ITurningStateChangedListenerProxy();

  /// <summary>
  /// jarg1 is the native measurement state value.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_new_MeasurementStateChangedEventProxy")]
  public static extern IntPtr CSharp_new_MeasurementStateChangedEventProxy(int jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_new_MeasurementTypeVector")]
  public static extern IntPtr CSharp_new_MeasurementTypeVector();

  /// <summary>
  /// Two imports share this managed name; overload resolution picks the export, so a call with no
  /// arguments binds to __SWIG_0.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_new_PointProxy__SWIG_0")]
  public static extern IntPtr CSharp_new_PointProxy();

  /// <summary>
  /// A call with two ints binds to __SWIG_1; changing the parameter list changes which export is
  /// used.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_new_PointProxy__SWIG_1")]
  public static extern IntPtr CSharp_new_PointProxy(int jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_new_Prism360DegreeTargetLockModeVector")]
  public static extern IntPtr CSharp_new_Prism360DegreeTargetLockModeVector();

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_new_RadioModeVector")]
  public static extern IntPtr CSharp_new_RadioModeVector();

  /// <summary>
  /// jarg1 is the native search state value.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_new_SearchStateChangedEventProxy__SWIG_0")]
  public static extern IntPtr CSharp_new_SearchStateChangedEventProxy__SWIG_0(int jarg1);

  /// <summary>
  /// Three constructors for this vector differ only by name suffix: _0 takes nothing, _1 takes
  /// another vector's handle, _2 takes an int.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_new_StatusLightConfigurationVector__SWIG_0")]
  public static extern IntPtr CSharp_new_StatusLightConfigurationVector__SWIG_0();

  /// <summary>
  /// Takes an existing vector by HandleRef; that wrapper is guarded only during this call.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_new_StatusLightConfigurationVector__SWIG_1")]
  public static extern IntPtr CSharp_new_StatusLightConfigurationVector__SWIG_1(HandleRef jarg1);

  /// <summary>
  /// The int argument is the only thing that tells this export apart from __SWIG_0 at the call
  /// site.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_new_StatusLightConfigurationVector__SWIG_2")]
  public static extern IntPtr CSharp_new_StatusLightConfigurationVector__SWIG_2(int jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_new_TurnToFeatureTypeVector")]
  public static extern IntPtr CSharp_new_TurnToFeatureTypeVector();

  /// <summary>
  /// Same three-way constructor split as StatusLightConfigurationVector: nothing, a handle, or an
  /// int.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_new_TurnToFeatureVector__SWIG_0")]
  public static extern IntPtr CSharp_new_TurnToFeatureVector__SWIG_0();

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_new_TurnToFeatureVector__SWIG_1")]
  public static extern IntPtr CSharp_new_TurnToFeatureVector__SWIG_1(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_new_TurnToFeatureVector__SWIG_2")]
  public static extern IntPtr CSharp_new_TurnToFeatureVector__SWIG_2(int jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_PointProxy_X_get")]
  public static extern int CSharp_PointProxy_X_get(HandleRef jarg1);

  /// <summary>
  /// Sets the coordinate as int; nothing here limits its range.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_PointProxy_X_set")]
  public static extern void CSharp_PointProxy_X_set(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_PointProxy_Y_get")]
  public static extern int CSharp_PointProxy_Y_get(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_PointProxy_Y_set")]
  public static extern void CSharp_PointProxy_Y_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// int index against uint size; callers must check bounds first.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_Prism360DegreeTargetLockModeVector_getitem")]
  public static extern int CSharp_Prism360DegreeTargetLockModeVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_Prism360DegreeTargetLockModeVector_size")]
  public static extern uint CSharp_Prism360DegreeTargetLockModeVector_size(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_RadioModeVector_getitem")]
  public static extern int CSharp_RadioModeVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_RadioModeVector_size")]
  public static extern uint CSharp_RadioModeVector_size(HandleRef jarg1);

  /// <summary>
  /// The search state comes back as its native int value.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_SearchStateChangedEventProxy_getSearchState")]
  public static extern int CSharp_SearchStateChangedEventProxy_getSearchState(HandleRef jarg1);

  /// <summary>
  /// The item is passed by HandleRef and guarded only during this call.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_StatusLightConfigurationVector_Add")]
  public static extern void CSharp_StatusLightConfigurationVector_Add(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// jarg2 is another vector's handle, not a single item.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_StatusLightConfigurationVector_AddRange")]
  public static extern void CSharp_StatusLightConfigurationVector_AddRange(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Capacity is a uint and can exceed size.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_StatusLightConfigurationVector_capacity")]
  public static extern uint CSharp_StatusLightConfigurationVector_capacity(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_StatusLightConfigurationVector_Clear")]
  public static extern void CSharp_StatusLightConfigurationVector_Clear(HandleRef jarg1);

  /// <summary>
  /// 4-byte bool result.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_StatusLightConfigurationVector_Contains")]
  public static extern bool CSharp_StatusLightConfigurationVector_Contains(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// getitem and getitemcopy share one signature but are separate exports; swapping the two
  /// compiles without error but runs a different native function.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_StatusLightConfigurationVector_getitem")]
  public static extern IntPtr CSharp_StatusLightConfigurationVector_getitem(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Same signature as getitem; only the EntryPoint string tells them apart.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_StatusLightConfigurationVector_getitemcopy")]
  public static extern IntPtr CSharp_StatusLightConfigurationVector_getitemcopy(HandleRef jarg1, int jarg2);

  /// <summary>
  /// jarg2 and jarg3 are ints; the result is a raw pointer to a new vector.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_StatusLightConfigurationVector_GetRange")]
  public static extern IntPtr CSharp_StatusLightConfigurationVector_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// The position comes back as int.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_StatusLightConfigurationVector_IndexOf")]
  public static extern int CSharp_StatusLightConfigurationVector_IndexOf(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// jarg2 is the position, jarg3 the item handle; no bounds check happens on this side.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_StatusLightConfigurationVector_Insert")]
  public static extern void CSharp_StatusLightConfigurationVector_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_StatusLightConfigurationVector_InsertRange")]
  public static extern void CSharp_StatusLightConfigurationVector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_StatusLightConfigurationVector_LastIndexOf")]
  public static extern int CSharp_StatusLightConfigurationVector_LastIndexOf(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// 4-byte bool result.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_StatusLightConfigurationVector_Remove")]
  public static extern bool CSharp_StatusLightConfigurationVector_Remove(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The int index is not checked against size on this side.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_StatusLightConfigurationVector_RemoveAt")]
  public static extern void CSharp_StatusLightConfigurationVector_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_StatusLightConfigurationVector_RemoveRange")]
  public static extern void CSharp_StatusLightConfigurationVector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// jarg2 is the count as int; the result is a raw pointer to a new vector.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_StatusLightConfigurationVector_Repeat")]
  public static extern IntPtr CSharp_StatusLightConfigurationVector_Repeat(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Takes a uint, so a negative int must not be cast in: -1 would become 4294967295.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_StatusLightConfigurationVector_reserve")]
  public static extern void CSharp_StatusLightConfigurationVector_reserve(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// No arguments beyond the vector: the whole vector; __SWIG_1 takes a start and a count.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_StatusLightConfigurationVector_Reverse__SWIG_0")]
  public static extern void CSharp_StatusLightConfigurationVector_Reverse__SWIG_0(HandleRef jarg1);

  /// <summary>
  /// jarg2 and jarg3 select the part to reverse; they are not checked on this side.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_StatusLightConfigurationVector_Reverse__SWIG_1")]
  public static extern void CSharp_StatusLightConfigurationVector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// jarg2 is the index and jarg3 the item handle.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_StatusLightConfigurationVector_setitem")]
  public static extern void CSharp_StatusLightConfigurationVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// jarg3 is a vector handle whose items are written starting at jarg2.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_StatusLightConfigurationVector_SetRange")]
  public static extern void CSharp_StatusLightConfigurationVector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// uint count; an unchecked int cast wraps above int.MaxValue.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_StatusLightConfigurationVector_size")]
  public static extern uint CSharp_StatusLightConfigurationVector_size(HandleRef jarg1);

  /// <summary>
  /// The returned int is a native feature type value; check the index against
  /// TurnToFeatureTypeVector_size first.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_TurnToFeatureTypeVector_getitem")]
  public static extern int CSharp_TurnToFeatureTypeVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_TurnToFeatureTypeVector_size")]
  public static extern uint CSharp_TurnToFeatureTypeVector_size(HandleRef jarg1);

  /// <summary>
  /// Same member set as StatusLightConfigurationVector; the item crosses by HandleRef.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_TurnToFeatureVector_Add")]
  public static extern void CSharp_TurnToFeatureVector_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_TurnToFeatureVector_AddRange")]
  public static extern void CSharp_TurnToFeatureVector_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_TurnToFeatureVector_capacity")]
  public static extern uint CSharp_TurnToFeatureVector_capacity(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_TurnToFeatureVector_Clear")]
  public static extern void CSharp_TurnToFeatureVector_Clear(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_TurnToFeatureVector_Contains")]
  public static extern bool CSharp_TurnToFeatureVector_Contains(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// getitem and getitemcopy have the same signature; only the EntryPoint string decides which
  /// native function runs.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_TurnToFeatureVector_getitem")]
  public static extern IntPtr CSharp_TurnToFeatureVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_TurnToFeatureVector_getitemcopy")]
  public static extern IntPtr CSharp_TurnToFeatureVector_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_TurnToFeatureVector_GetRange")]
  public static extern IntPtr CSharp_TurnToFeatureVector_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_TurnToFeatureVector_IndexOf")]
  public static extern int CSharp_TurnToFeatureVector_IndexOf(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_TurnToFeatureVector_Insert")]
  public static extern void CSharp_TurnToFeatureVector_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_TurnToFeatureVector_InsertRange")]
  public static extern void CSharp_TurnToFeatureVector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_TurnToFeatureVector_LastIndexOf")]
  public static extern int CSharp_TurnToFeatureVector_LastIndexOf(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_TurnToFeatureVector_Remove")]
  public static extern bool CSharp_TurnToFeatureVector_Remove(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_TurnToFeatureVector_RemoveAt")]
  public static extern void CSharp_TurnToFeatureVector_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_TurnToFeatureVector_RemoveRange")]
  public static extern void CSharp_TurnToFeatureVector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_TurnToFeatureVector_Repeat")]
  public static extern IntPtr CSharp_TurnToFeatureVector_Repeat(HandleRef jarg1, int jarg2);

  /// <summary>
  /// A uint capacity: negative int values wrap, e.g. -1 becomes 4294967295.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_TurnToFeatureVector_reserve")]
  public static extern void CSharp_TurnToFeatureVector_reserve(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// __SWIG_0 reverses the whole vector; __SWIG_1 takes a start and a count.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_TurnToFeatureVector_Reverse__SWIG_0")]
  public static extern void CSharp_TurnToFeatureVector_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_TurnToFeatureVector_Reverse__SWIG_1")]
  public static extern void CSharp_TurnToFeatureVector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_TurnToFeatureVector_setitem")]
  public static extern void CSharp_TurnToFeatureVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_TurnToFeatureVector_SetRange")]
  public static extern void CSharp_TurnToFeatureVector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// uint count; convert before using it as an int bound.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_TurnToFeatureVector_size")]
  public static extern uint CSharp_TurnToFeatureVector_size(HandleRef jarg1);

  /// <summary>
  /// __SWIG_0 and __SWIG_2 both take a single HandleRef; choosing the wrong one compiles silently,
  /// so the suffix is the only guard.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_CSharpGeneratedTotalStation_TSObservationContainerProxy___SWIG_0")]
  public static extern IntPtr CSharpGeneratedTotalStation_TSObservationContainerProxy___SWIG_0(HandleRef jarg1);

  /// <summary>
  /// The constructor with no arguments.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_CSharpGeneratedTotalStation_TSObservationContainerProxy___SWIG_1")]
  public static extern IntPtr CSharpGeneratedTotalStation_TSObservationContainerProxy___SWIG_1();

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_CSharpGeneratedTotalStation_TSObservationContainerProxy___SWIG_2")]
  public static extern IntPtr CSharpGeneratedTotalStation_TSObservationContainerProxy___SWIG_2(HandleRef jarg1);

  /// <summary>
  /// Returns a raw pointer to the observations held by the container.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_CSharpGeneratedTotalStation_TSObservationContainerProxy_getObservations")]
  public static extern IntPtr CSharpGeneratedTotalStation_TSObservationContainerProxy_getObservations(HandleRef jarg1);

  /// <summary>
  /// jarg1 is the native turning state value.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_CSharpGeneratedTotalStation_TurningStateChangedEventProxy___SWIG_1")]
  public static extern IntPtr CSharpGeneratedTotalStation_TurningStateChangedEventProxy___SWIG_1(int jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_CSharpGeneratedTotalStation_TurningStateChangedEventProxy_getTurningState")]
  public static extern int CSharpGeneratedTotalStation_TurningStateChangedEventProxy_getTurningState(HandleRef jarg1);

  /// <summary>
  /// GetProcAddress lookups are case-sensitive, so the upper-case DELETE in this EntryPoint must
  /// stay as written.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_DELETE_Brimeto360CheckIdModeVector")]
  public static extern void DELETE_Brimeto360CheckIdModeVector(HandleRef jarg1);

  /// <summary>
  /// Upper-case DELETE in the EntryPoint; keep the exact case.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_DELETE_BrimetoMultiTrackCheckIdModeVector")]
  public static extern void DELETE_BrimetoMultiTrackCheckIdModeVector(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_ButtonTypeVector")]
  public static extern void delete_ButtonTypeVector(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_CorrectionValueTypeVector")]
  public static extern void delete_CorrectionValueTypeVector(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_CSharpGeneratedTotalStation_TSObservationContainerProxy")]
  public static extern void delete_CSharpGeneratedTotalStation_TSObservationContainerProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_CSharpGeneratedTotalStation_TurningStateChangedEventProxy")]
  public static extern void delete_CSharpGeneratedTotalStation_TurningStateChangedEventProxy(HandleRef jarg1);

  /// <summary>
  /// Release import for vectors from CSharp_IBrasatecDisplayBetaProxy_listSupportedElementTypes.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_DisplayElementTypeVector")]
  public static extern void delete_DisplayElementTypeVector(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_DisplayElementVector")]
  public static extern void delete_DisplayElementVector(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_GreenHighPowerLaserStateVector")]
  public static extern void delete_GreenHighPowerLaserStateVector(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IAngleAccuracyObservationProxy")]
  public static extern void delete_IAngleAccuracyObservationProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IAngleObservationProxy")]
  public static extern void delete_IAngleObservationProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IAnglePrecisionObservationProxy")]
  public static extern void delete_IAnglePrecisionObservationProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IAutolockAutomaticCalibrationProxy")]
  public static extern void delete_IAutolockAutomaticCalibrationProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IAutolockCalibrationProxy")]
  public static extern void delete_IAutolockCalibrationProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IBoolServiceInfo")]
  public static extern void delete_IBoolServiceInfo(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IBrasatecCommunicationQualityBetaProxy")]
  public static extern void delete_IBrasatecCommunicationQualityBetaProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IBrasatecCorrectionValuesProxy")]
  public static extern void delete_IBrasatecCorrectionValuesProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IBrasatecMultiTargetSearchProxy")]
  public static extern void delete_IBrasatecMultiTargetSearchProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IBrasatecPpmCorrectionParameterProxy")]
  public static extern void delete_IBrasatecPpmCorrectionParameterProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IBrasatecPressureProxy")]
  public static extern void delete_IBrasatecPressureProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IBrasatecRadioConfigurationTSProxy")]
  public static extern void delete_IBrasatecRadioConfigurationTSProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IBrasatecStatusLightProxy")]
  public static extern void delete_IBrasatecStatusLightProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IBrasatecTargetAimingProxy")]
  public static extern void delete_IBrasatecTargetAimingProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IBrasatecTargets")]
  public static extern void delete_IBrasatecTargets(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IBrasatecTemperature")]
  public static extern void delete_IBrasatecTemperature(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IBrasatecTilt")]
  public static extern void delete_IBrasatecTilt(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IBrasatecTrackingProxy")]
  public static extern void delete_IBrasatecTrackingProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IBrimetoMultiTrackMachineControlTargetProxy")]
  public static extern void delete_IBrimetoMultiTrackMachineControlTargetProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IBrimetoMultiTrackPassiveTargetProxy")]
  public static extern void delete_IBrimetoMultiTrackPassiveTargetProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IBrimetoMultiTrackTargetProxy")]
  public static extern void delete_IBrimetoMultiTrackTargetProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IButtonListenerProxy")]
  public static extern void delete_IButtonListenerProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_ICalibrationRequirementSlopeDistanceProxy")]
  public static extern void delete_ICalibrationRequirementSlopeDistanceProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_ICalibrationRequirementVerticalAngleProxy")]
  public static extern void delete_ICalibrationRequirementVerticalAngleProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_ICalibrationResultCollimationErrorProxy")]
  public static extern void delete_ICalibrationResultCollimationErrorProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_ICalibrationResultGHPLCollimationErrorProxy")]
  public static extern void delete_ICalibrationResultGHPLCollimationErrorProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_ICalibrationResultTrunnionAxisErrorProxy")]
  public static extern void delete_ICalibrationResultTrunnionAxisErrorProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_ICateye360DegreeTargetProxy")]
  public static extern void delete_ICateye360DegreeTargetProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_ICateyeStickerTargetProxy")]
  public static extern void delete_ICateyeStickerTargetProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IDisplayElement")]
  public static extern void delete_IDisplayElement(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IDisplayElementText")]
  public static extern void delete_IDisplayElementText(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IDistanceAccuracyObservation")]
  public static extern void delete_IDistanceAccuracyObservation(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IDistanceObservation")]
  public static extern void delete_IDistanceObservation(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IDistancePrecisionObservation")]
  public static extern void delete_IDistancePrecisionObservation(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IdleAnglesChangedEvent")]
  public static extern void delete_IdleAnglesChangedEvent(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IInstrumentErrorProxy")]
  public static extern void delete_IInstrumentErrorProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IJoystickTurnPresetDirectionProxy")]
  public static extern void delete_IJoystickTurnPresetDirectionProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IJoystickTurnProxy")]
  public static extern void delete_IJoystickTurnProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IJoystickTurnVariableDirectionProxy")]
  public static extern void delete_IJoystickTurnVariableDirectionProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_ILaserHighPowerRuntimeInfoProxy")]
  public static extern void delete_ILaserHighPowerRuntimeInfoProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_ILaserLowPowerRuntimeInfoProxy")]
  public static extern void delete_ILaserLowPowerRuntimeInfoProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_ILaserNeedsServiceInfoProxy")]
  public static extern void delete_ILaserNeedsServiceInfoProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_ILinkQualityListenerProxy")]
  public static extern void delete_ILinkQualityListenerProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_ILongLongServiceInfo")]
  public static extern void delete_ILongLongServiceInfo(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_ILongServiceInfo")]
  public static extern void delete_ILongServiceInfo(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IMeasurementParameter")]
  public static extern void delete_IMeasurementParameter(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IMeasurementParameterDistancePrecision")]
  public static extern void delete_IMeasurementParameterDistancePrecision(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IMeasurementParameterMode")]
  public static extern void delete_IMeasurementParameterMode(HandleRef jarg1);

  /// <summary>
  /// Release import for vectors from CSharp_IBrasatecFaceProxy_listSupportedInstrumentFaces.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_InstrumentFaceVector")]
  public static extern void delete_InstrumentFaceVector(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IntVectorTS")]
  public static extern void delete_IntVectorTS(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_InvalidTrackingObservationsExceptionProxy")]
  public static extern void delete_InvalidTrackingObservationsExceptionProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IObservationVector")]
  public static extern void delete_IObservationVector(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IOpticalCollimationErrorProxy")]
  public static extern void delete_IOpticalCollimationErrorProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IPrism360DegreeTargetProxy")]
  public static extern void delete_IPrism360DegreeTargetProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IPrismAdvancedTargetProxy")]
  public static extern void delete_IPrismAdvancedTargetProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IPrismFinelockLongRangeTargetProxy")]
  public static extern void delete_IPrismFinelockLongRangeTargetProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IPrismFinelockTargetProxy")]
  public static extern void delete_IPrismFinelockTargetProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IPrismIdTargetProxy")]
  public static extern void delete_IPrismIdTargetProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IPrismLongRangeTargetProxy")]
  public static extern void delete_IPrismLongRangeTargetProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IPrismTargetProxy")]
  public static extern void delete_IPrismTargetProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IPrismWithSizeTargetProxy")]
  public static extern void delete_IPrismWithSizeTargetProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IRadioConfigurationTSProxy")]
  public static extern void delete_IRadioConfigurationTSProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IRuntimeInfoProxy")]
  public static extern void delete_IRuntimeInfoProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IRuntimeLeftInfoProxy")]
  public static extern void delete_IRuntimeLeftInfoProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_ISearchObservationsListenerProxy")]
  public static extern void delete_ISearchObservationsListenerProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_ISearchParameterAbsoluteAnglesProxy")]
  public static extern void delete_ISearchParameterAbsoluteAnglesProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_ISearchParameterHorizontalAngleProxy")]
  public static extern void delete_ISearchParameterHorizontalAngleProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_ISearchParameterModeProxy")]
  public static extern void delete_ISearchParameterModeProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_ISearchParameterProxy")]
  public static extern void delete_ISearchParameterProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_ISearchParameterRelativeAnglesProxy")]
  public static extern void delete_ISearchParameterRelativeAnglesProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IServiceInfoProxy")]
  public static extern void delete_IServiceInfoProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IServiceRequiredInfoProxy")]
  public static extern void delete_IServiceRequiredInfoProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IStatusLightConfigurationProxy")]
  public static extern void delete_IStatusLightConfigurationProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_ITargetAimingParameterLostTargetFollowTimeProxy")]
  public static extern void delete_ITargetAimingParameterLostTargetFollowTimeProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_ITargetProxy")]
  public static extern void delete_ITargetProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_ITrunnionAxisErrorCalibrationProxy")]
  public static extern void delete_ITrunnionAxisErrorCalibrationProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_ITrunnionAxisErrorProxy")]
  public static extern void delete_ITrunnionAxisErrorProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_ITurnToFeatureDualSpeedProxy")]
  public static extern void delete_ITurnToFeatureDualSpeedProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_ITurnToFeatureProxy")]
  public static extern void delete_ITurnToFeatureProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_ITurnToFeatureServoFocusProxy")]
  public static extern void delete_ITurnToFeatureServoFocusProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_ITurnToFeatureSpeedProxy")]
  public static extern void delete_ITurnToFeatureSpeedProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_ITurnToParameterAngleProxy")]
  public static extern void delete_ITurnToParameterAngleProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_ITurnToParameterHorizontalAngleProxy")]
  public static extern void delete_ITurnToParameterHorizontalAngleProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_ITurnToParameterProxy")]
  public static extern void delete_ITurnToParameterProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_ITurnToParameterVerticalAngleProxy")]
  public static extern void delete_ITurnToParameterVerticalAngleProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_ITurnToStateChangedListenerProxy")]
  public static extern void delete_ITurnToStateChangedListenerProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_JoystickTurnTypeVector")]
  public static extern void delete_JoystickTurnTypeVector(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_LevelTiltProxy")]
  public static extern void delete_LevelTiltProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_LinkQualityEventProxy")]
  public static extern void delete_LinkQualityEventProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_MeasurementModeVector")]
  public static extern void delete_MeasurementModeVector(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_MeasurementParameterTypeVector")]
  public static extern void delete_MeasurementParameterTypeVector(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_RectangleProxy")]
  public static extern void delete_RectangleProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_SearchObservationsEventProxy")]
  public static extern void delete_SearchObservationsEventProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_SearchParameterTypeVector")]
  public static extern void delete_SearchParameterTypeVector(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_SearchParameterVector")]
  public static extern void delete_SearchParameterVector(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_SearchProgressEventProxy")]
  public static extern void delete_SearchProgressEventProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_StatusLightStateVector")]
  public static extern void delete_StatusLightStateVector(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_StatusLightTypeVector")]
  public static extern void delete_StatusLightTypeVector(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_TargetAimingParameterTypeVector")]
  public static extern void delete_TargetAimingParameterTypeVector(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_TargetChangedEventProxy")]
  public static extern void delete_TargetChangedEventProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_TargetTypeVector")]
  public static extern void delete_TargetTypeVector(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_TiltChangedEventProxy")]
  public static extern void delete_TiltChangedEventProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_TiltStateChangedEventProxy")]
  public static extern void delete_TiltStateChangedEventProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_TiltStateVector")]
  public static extern void delete_TiltStateVector(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_TrackingModeVector")]
  public static extern void delete_TrackingModeVector(HandleRef jarg1);

  /// <summary>
  /// Upper-case DELETE here as well; the export is found only with this exact case.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_DELETE_TrackingObservationsEventProxy")]
  public static extern void DELETE_TrackingObservationsEventProxy(HandleRef jarg1);

  /// <summary>
  /// The EntryPoint spelling with upper-case DELETE must be kept.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_DELETE_TrackingStateChangedEventProxy")]
  public static extern void DELETE_TrackingStateChangedEventProxy(HandleRef jarg1);

  /// <summary>
  /// Keep the upper-case DELETE; a lower-case spelling names a different export.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_DELETE_TrackLightStateVector")]
  public static extern void DELETE_TrackLightStateVector(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_TurnToStateChangedEventProxy")]
  public static extern void delete_TurnToStateChangedEventProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_WorkingModeVector")]
  public static extern void delete_WorkingModeVector(HandleRef jarg1);

  /// <summary>
  /// The returned int is a native display element type value.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_DisplayElementTypeVector_getitem")]
  public static extern int DisplayElementTypeVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_DisplayElementTypeVector_size")]
  public static extern uint DisplayElementTypeVector_size(HandleRef jarg1);

  /// <summary>
  /// The element crosses by HandleRef, guarded only while the call runs.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_DisplayElementVector_Add")]
  public static extern void DisplayElementVector_Add(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Returns a raw pointer to the element at the given int index; check it against
  /// DisplayElementVector_size first.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_DisplayElementVector_getitem")]
  public static extern IntPtr DisplayElementVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_DisplayElementVector_size")]
  public static extern uint DisplayElementVector_size(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_getBrasatecTargets")]
  public static extern IntPtr getBrasatecTargets(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_getBrasatecTemperature")]
  public static extern IntPtr getBrasatecTemperature(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_getBrasatecTilt")]
  public static extern IntPtr getBrasatecTilt(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_getBrasatecTiltCompensator")]
  public static extern IntPtr getBrasatecTiltCompensator(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_GreenHighPowerLaserStateVector_getitem")]
  public static extern int GreenHighPowerLaserStateVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_GreenHighPowerLaserStateVector_size")]
  public static extern uint GreenHighPowerLaserStateVector_size(HandleRef jarg1);

  /// <summary>
  /// Bound only by the short EntryPoint string; the managed name is what callers see, and renaming
  /// it does not change the binding.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_gs")]
  public static extern void CSharp_delete_IBrasatecServiceInfoProxy(HandleRef jarg1);

  /// <summary>
  /// Short EntryPoint string; jarg2 is a native int value selecting the info.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_gt")]
  public static extern IntPtr CSharp_IBrasatecServiceInfoProxy_getInfo(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Short EntryPoint string; returns a raw pointer that the caller wraps.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_gu")]
  public static extern IntPtr CSharp_IBrasatecServiceInfoProxy_getBrasatecServiceInfo(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IAngleAccuracyObservationProxy_getHorizontalAngleAccuracy")]
  public static extern double IAngleAccuracyObservationProxy_getHorizontalAngleAccuracy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IAngleAccuracyObservationProxy_getVerticalAngleAccuracy")]
  public static extern double IAngleAccuracyObservationProxy_getVerticalAngleAccuracy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IAngleAccuracyObservationProxy_SWIGUpcast")]
  public static extern IntPtr IAngleAccuracyObservationProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IAngleObservationProxy_getAngles")]
  public static extern IntPtr IAngleObservationProxy_getAngles(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IAngleObservationProxy_SWIGUpcast")]
  public static extern IntPtr IAngleObservationProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IAnglePrecisionObservationProxy_getHorizontalAnglePrecision")]
  public static extern double IAnglePrecisionObservationProxy_getHorizontalAnglePrecision(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IAnglePrecisionObservationProxy_getVerticalAnglePrecision")]
  public static extern double IAnglePrecisionObservationProxy_getVerticalAnglePrecision(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IAnglePrecisionObservationProxy_SWIGUpcast")]
  public static extern IntPtr IAnglePrecisionObservationProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IAutolockAutomaticCalibrationProxy_getAutolockAutomaticCalibration")]
  public static extern IntPtr IAutolockAutomaticCalibrationProxy_getAutolockAutomaticCalibration(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IAutolockAutomaticCalibrationProxy_SWIGUpcast")]
  public static extern IntPtr IAutolockAutomaticCalibrationProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IAutolockCalibrationProxy_getAutolockCalibration")]
  public static extern IntPtr IAutolockCalibrationProxy_getAutolockCalibration(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IAutolockCalibrationProxy_SWIGUpcast")]
  public static extern IntPtr IAutolockCalibrationProxy_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// 4-byte bool result.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBoolServiceInfo_getValue")]
  public static extern bool IBoolServiceInfo_getValue(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBoolServiceInfo_SWIGUpcast")]
  public static extern IntPtr IBoolServiceInfo_SWIGUpcast(IntPtr jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecCommunicationQualityBetaProxy_addLinkQualityListener")]
  public static extern void IBrasatecCommunicationQualityBetaProxy_addLinkQualityListener(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The double argument is passed unchanged; its meaning and unit are the native side's.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecCommunicationQualityBetaProxy_checkCommunicationQuality")]
  public static extern void IBrasatecCommunicationQualityBetaProxy_checkCommunicationQuality(HandleRef jarg1, double jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecCommunicationQualityBetaProxy_getBrasatecCommunicationQualityBeta")]
  public static extern IntPtr IBrasatecCommunicationQualityBetaProxy_getBrasatecCommunicationQualityBeta(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecCommunicationQualityBetaProxy_removeLinkQualityListener")]
  public static extern void IBrasatecCommunicationQualityBetaProxy_removeLinkQualityListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecCommunicationQualityBetaProxy_SWIGUpcast")]
  public static extern IntPtr IBrasatecCommunicationQualityBetaProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecCorrectionValuesProxy_getBrasatecCorrectionValues")]
  public static extern IntPtr IBrasatecCorrectionValuesProxy_getBrasatecCorrectionValues(HandleRef jarg1);

  /// <summary>
  /// jarg2 is the native correction value type; the result is a raw pointer and zero stands for no
  /// error object.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecCorrectionValuesProxy_getError")]
  public static extern IntPtr IBrasatecCorrectionValuesProxy_getError(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecCorrectionValuesProxy_SWIGUpcast")]
  public static extern IntPtr IBrasatecCorrectionValuesProxy_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// The HandleRef guards the listener only during this call; registered listeners must stay
  /// referenced by the managed side.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecMultiTargetSearchProxy_addSearchObservationsListener")]
  public static extern void IBrasatecMultiTargetSearchProxy_addSearchObservationsListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecMultiTargetSearchProxy_addSearchProgressListener")]
  public static extern void IBrasatecMultiTargetSearchProxy_addSearchProgressListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecMultiTargetSearchProxy_addSearchStateChangedListener")]
  public static extern void IBrasatecMultiTargetSearchProxy_addSearchStateChangedListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecMultiTargetSearchProxy_cancelSearch")]
  public static extern void IBrasatecMultiTargetSearchProxy_cancelSearch(HandleRef jarg1);

  /// <summary>
  /// jarg2 is the native search parameter type; the caller wraps the returned pointer.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecMultiTargetSearchProxy_createParameter")]
  public static extern IntPtr IBrasatecMultiTargetSearchProxy_createParameter(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecMultiTargetSearchProxy_getBrasatecMultiTargetSearch")]
  public static extern IntPtr IBrasatecMultiTargetSearchProxy_getBrasatecMultiTargetSearch(HandleRef jarg1);

  /// <summary>
  /// The search state comes back as its native int value.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecMultiTargetSearchProxy_getSearchState")]
  public static extern int IBrasatecMultiTargetSearchProxy_getSearchState(HandleRef jarg1);

  /// <summary>
  /// jarg2 is a native parameter type; 4-byte bool result.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecMultiTargetSearchProxy_isSearchParameterSupported")]
  public static extern bool IBrasatecMultiTargetSearchProxy_isSearchParameterSupported(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Returns a raw pointer to a new type vector; delete_SearchParameterTypeVector is the release
  /// import for that type.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecMultiTargetSearchProxy_listSupportedSearchParameterTypes")]
  public static extern IntPtr IBrasatecMultiTargetSearchProxy_listSupportedSearchParameterTypes(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecMultiTargetSearchProxy_removeSearchObservationsListener")]
  public static extern void IBrasatecMultiTargetSearchProxy_removeSearchObservationsListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecMultiTargetSearchProxy_removeSearchProgressListener")]
  public static extern void IBrasatecMultiTargetSearchProxy_removeSearchProgressListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecMultiTargetSearchProxy_removeSearchStateChangedListener")]
  public static extern void IBrasatecMultiTargetSearchProxy_removeSearchStateChangedListener(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// jarg2 is the parameter vector handle, guarded only while the search call runs.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecMultiTargetSearchProxy_search")]
  public static extern void IBrasatecMultiTargetSearchProxy_search(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecMultiTargetSearchProxy_SWIGUpcast")]
  public static extern IntPtr IBrasatecMultiTargetSearchProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecPpmCorrectionParameterProxy_getBrasatecPpmCorrectionParameter")]
  public static extern IntPtr IBrasatecPpmCorrectionParameterProxy_getBrasatecPpmCorrectionParameter(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecPpmCorrectionParameterProxy_getCarrierWaveLength")]
  public static extern double IBrasatecPpmCorrectionParameterProxy_getCarrierWaveLength(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecPpmCorrectionParameterProxy_getRefractiveIndex")]
  public static extern double IBrasatecPpmCorrectionParameterProxy_getRefractiveIndex(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecPpmCorrectionParameterProxy_SWIGUpcast")]
  public static extern IntPtr IBrasatecPpmCorrectionParameterProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecPressureProxy_getBrasatecPressure")]
  public static extern IntPtr IBrasatecPressureProxy_getBrasatecPressure(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecPressureProxy_getPressure")]
  public static extern double IBrasatecPressureProxy_getPressure(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecPressureProxy_SWIGUpcast")]
  public static extern IntPtr IBrasatecPressureProxy_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// jarg2 is the native radio mode value.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecRadioConfigurationTSProxy_createRadioConfiguration")]
  public static extern IntPtr IBrasatecRadioConfigurationTSProxy_createRadioConfiguration(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecRadioConfigurationTSProxy_getBrasatecRadioConfiguration")]
  public static extern IntPtr IBrasatecRadioConfigurationTSProxy_getBrasatecRadioConfiguration(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecRadioConfigurationTSProxy_getRadioConfiguration")]
  public static extern IntPtr IBrasatecRadioConfigurationTSProxy_getRadioConfiguration(HandleRef jarg1);

  /// <summary>
  /// 4-byte bool result.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecRadioConfigurationTSProxy_isSupported")]
  public static extern bool IBrasatecRadioConfigurationTSProxy_isSupported(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Returns a vector pointer; delete_RadioModeVector is not in this list, while
  /// CSharp_delete_RadioModeVector is.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecRadioConfigurationTSProxy_listSupportedRadioModes")]
  public static extern IntPtr IBrasatecRadioConfigurationTSProxy_listSupportedRadioModes(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecRadioConfigurationTSProxy_setRadioConfiguration")]
  public static extern void IBrasatecRadioConfigurationTSProxy_setRadioConfiguration(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecRadioConfigurationTSProxy_SWIGUpcast")]
  public static extern IntPtr IBrasatecRadioConfigurationTSProxy_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// jarg2 is the native status light type value.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecStatusLightProxy_createStatusLightConfiguration")]
  public static extern IntPtr IBrasatecStatusLightProxy_createStatusLightConfiguration(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecStatusLightProxy_getBrasatecStatusLight")]
  public static extern IntPtr IBrasatecStatusLightProxy_getBrasatecStatusLight(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecStatusLightProxy_getStatusLightConfiguration")]
  public static extern IntPtr IBrasatecStatusLightProxy_getStatusLightConfiguration(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecStatusLightProxy_listSupportedStatusLightTypes")]
  public static extern IntPtr IBrasatecStatusLightProxy_listSupportedStatusLightTypes(HandleRef jarg1);

  /// <summary>
  /// The configuration handle is guarded only during this call.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecStatusLightProxy_setStatusLightConfiguration")]
  public static extern void IBrasatecStatusLightProxy_setStatusLightConfiguration(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecStatusLightProxy_SWIGUpcast")]
  public static extern IntPtr IBrasatecStatusLightProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecTargetAimingProxy_getTargetAiming")]
  public static extern IntPtr IBrasatecTargetAimingProxy_getTargetAiming(HandleRef jarg1);

  /// <summary>
  /// jarg2 is the native target aiming parameter type.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecTargetAimingProxy_getTargetAimingParameter")]
  public static extern IntPtr IBrasatecTargetAimingProxy_getTargetAimingParameter(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecTargetAimingProxy_listSupportedParameterTypes")]
  public static extern IntPtr IBrasatecTargetAimingProxy_listSupportedParameterTypes(HandleRef jarg1);

  /// <summary>
  /// The parameter crosses by HandleRef.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecTargetAimingProxy_setTargetAimingParameter")]
  public static extern void IBrasatecTargetAimingProxy_setTargetAimingParameter(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecTargetAimingProxy_SWIGUpcast")]
  public static extern IntPtr IBrasatecTargetAimingProxy_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// Registered listeners must be held by the managed side; the HandleRef covers only this call.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecTargets_addTargetChangedListener")]
  public static extern void IBrasatecTargets_addTargetChangedListener(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// jarg2 is the native target type; the caller wraps the returned pointer.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecTargets_createTarget")]
  public static extern IntPtr IBrasatecTargets_createTarget(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecTargets_getCurrentTarget")]
  public static extern IntPtr IBrasatecTargets_getCurrentTarget(HandleRef jarg1);

  /// <summary>
  /// jarg2 is a native target type; 4-byte bool result.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecTargets_isTargetSupported")]
  public static extern bool IBrasatecTargets_isTargetSupported(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecTargets_listSupportedTargetTypes")]
  public static extern IntPtr IBrasatecTargets_listSupportedTargetTypes(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecTargets_removeTargetChangedListener")]
  public static extern void IBrasatecTargets_removeTargetChangedListener(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The target crosses by HandleRef.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecTargets_setTarget")]
  public static extern void IBrasatecTargets_setTarget(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecTargets_SWIGUpcast")]
  public static extern IntPtr IBrasatecTargets_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// Double result, passed through with no unit conversion.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecTemperature_getTemperature")]
  public static extern double IBrasatecTemperature_getTemperature(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecTemperature_SWIGUpcast")]
  public static extern IntPtr IBrasatecTemperature_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// Same listener lifetime rule as the other add calls: hold the wrapper until it is removed.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecTilt_addStreamingStateChangedListener")]
  public static extern void IBrasatecTilt_addStreamingStateChangedListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecTilt_addTiltChangedListener")]
  public static extern void IBrasatecTilt_addTiltChangedListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecTilt_addTiltStateChangedListener")]
  public static extern void IBrasatecTilt_addTiltStateChangedListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecTilt_getStreamingState")]
  public static extern int IBrasatecTilt_getStreamingState(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecTilt_getTilt")]
  public static extern IntPtr IBrasatecTilt_getTilt(HandleRef jarg1);

  /// <summary>
  /// jarg2 is a native tilt state; 4-byte bool result.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecTilt_isTiltStateSupported")]
  public static extern bool IBrasatecTilt_isTiltStateSupported(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecTilt_listSupportedTiltStates")]
  public static extern IntPtr IBrasatecTilt_listSupportedTiltStates(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecTilt_removeStreamingStateChangedListener")]
  public static extern void IBrasatecTilt_removeStreamingStateChangedListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecTilt_removeTiltChangedListener")]
  public static extern void IBrasatecTilt_removeTiltChangedListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecTilt_removeTiltStateChangedListener")]
  public static extern void IBrasatecTilt_removeTiltStateChangedListener(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Start and stop are separate native calls with no state kept on this side.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecTilt_startStreamingTiltValues")]
  public static extern void IBrasatecTilt_startStreamingTiltValues(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecTilt_stopStreamingTiltValues")]
  public static extern void IBrasatecTilt_stopStreamingTiltValues(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecTilt_SWIGUpcast")]
  public static extern IntPtr IBrasatecTilt_SWIGUpcast(IntPtr jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecTiltCompensator_getEnabled")]
  public static extern bool IBrasatecTiltCompensator_getEnabled(HandleRef jarg1);

  /// <summary>
  /// The bool argument crosses as a 4-byte value by default.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecTiltCompensator_setEnabled")]
  public static extern void IBrasatecTiltCompensator_setEnabled(HandleRef jarg1, bool jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecTiltCompensator_SWIGUpcast")]
  public static extern IntPtr IBrasatecTiltCompensator_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// Registered listeners must stay referenced by the managed side while tracking runs.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecTrackingProxy_addTrackingObservationsListener")]
  public static extern void IBrasatecTrackingProxy_addTrackingObservationsListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecTrackingProxy_addTrackingStateChangedListener")]
  public static extern void IBrasatecTrackingProxy_addTrackingStateChangedListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecTrackingProxy_getBrasatecTracking")]
  public static extern IntPtr IBrasatecTrackingProxy_getBrasatecTracking(HandleRef jarg1);

  /// <summary>
  /// The tracking state comes back as its native int value.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecTrackingProxy_getTrackingState")]
  public static extern int IBrasatecTrackingProxy_getTrackingState(HandleRef jarg1);

  /// <summary>
  /// Two overloads by suffix: __SWIG_0 takes the target only, __SWIG_1 adds a native int value.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecTrackingProxy_isTargetSupported__SWIG_0")]
  public static extern bool IBrasatecTrackingProxy_isTargetSupported__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// jarg3 is a native int value; the 4-byte bool reports support.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecTrackingProxy_isTargetSupported__SWIG_1")]
  public static extern bool IBrasatecTrackingProxy_isTargetSupported__SWIG_1(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecTrackingProxy_listSupportedTrackingModes")]
  public static extern IntPtr IBrasatecTrackingProxy_listSupportedTrackingModes(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecTrackingProxy_removeTrackingObservationsListener")]
  public static extern void IBrasatecTrackingProxy_removeTrackingObservationsListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecTrackingProxy_removeTrackingStateChangedListener")]
  public static extern void IBrasatecTrackingProxy_removeTrackingStateChangedListener(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// __SWIG_0 takes no mode; __SWIG_1 adds a native int value.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecTrackingProxy_startTracking__SWIG_0")]
  public static extern void IBrasatecTrackingProxy_startTracking__SWIG_0(HandleRef jarg1);

  /// <summary>
  /// jarg2 is a native int value passed as is.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecTrackingProxy_startTracking__SWIG_1")]
  public static extern void IBrasatecTrackingProxy_startTracking__SWIG_1(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecTrackingProxy_stopTracking")]
  public static extern void IBrasatecTrackingProxy_stopTracking(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrasatecTrackingProxy_SWIGUpcast")]
  public static extern IntPtr IBrasatecTrackingProxy_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// A separate export from the delete imports though both take only a HandleRef; the two must not
  /// be mixed up.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrimeto360MiniTargetProxy_RemoveReference")]
  public static extern void IBrimeto360MiniTargetProxy_RemoveReference(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrimeto360MiniTargetProxy_SWIGUpcast")]
  public static extern IntPtr IBrimeto360MiniTargetProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrimeto360PassiveTargetProxy_RemoveReference")]
  public static extern void IBrimeto360PassiveTargetProxy_RemoveReference(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrimeto360PassiveTargetProxy_SWIGUpcast")]
  public static extern IntPtr IBrimeto360PassiveTargetProxy_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// The check id mode comes back as its native int value.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrimeto360TargetProxy_getCheckIdMode")]
  public static extern int IBrimeto360TargetProxy_getCheckIdMode(HandleRef jarg1);

  /// <summary>
  /// jarg2 is a native check id mode; 4-byte bool result.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrimeto360TargetProxy_isCheckIdModeSupported")]
  public static extern bool IBrimeto360TargetProxy_isCheckIdModeSupported(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Returns a vector pointer; DELETE_Brimeto360CheckIdModeVector is the release import for that
  /// type.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrimeto360TargetProxy_listSupportedCheckIdModes")]
  public static extern IntPtr IBrimeto360TargetProxy_listSupportedCheckIdModes(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrimeto360TargetProxy_RemoveReference")]
  public static extern void IBrimeto360TargetProxy_RemoveReference(HandleRef jarg1);

  /// <summary>
  /// jarg2 must be a native check id mode value.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrimeto360TargetProxy_setCheckIdMode")]
  public static extern void IBrimeto360TargetProxy_setCheckIdMode(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrimeto360TargetProxy_SWIGUpcast")]
  public static extern IntPtr IBrimeto360TargetProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrimetoActiveTrack360TargetProxy_RemoveReference")]
  public static extern void IBrimetoActiveTrack360TargetProxy_RemoveReference(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrimetoActiveTrack360TargetProxy_SWIGUpcast")]
  public static extern IntPtr IBrimetoActiveTrack360TargetProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrimetoMultiTrackMachineControlTargetProxy_SWIGUpcast")]
  public static extern IntPtr IBrimetoMultiTrackMachineControlTargetProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrimetoMultiTrackPassiveTargetProxy_SWIGUpcast")]
  public static extern IntPtr IBrimetoMultiTrackPassiveTargetProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrimetoMultiTrackTargetProxy_getCheckIdMode")]
  public static extern int IBrimetoMultiTrackTargetProxy_getCheckIdMode(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrimetoMultiTrackTargetProxy_isCheckIdModeSupported")]
  public static extern bool IBrimetoMultiTrackTargetProxy_isCheckIdModeSupported(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Returns a vector pointer; DELETE_BrimetoMultiTrackCheckIdModeVector is the release import for
  /// that type.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrimetoMultiTrackTargetProxy_listSupportedCheckIdModes")]
  public static extern IntPtr IBrimetoMultiTrackTargetProxy_listSupportedCheckIdModes(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrimetoMultiTrackTargetProxy_setCheckIdMode")]
  public static extern void IBrimetoMultiTrackTargetProxy_setCheckIdMode(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IBrimetoMultiTrackTargetProxy_SWIGUpcast")]
  public static extern IntPtr IBrimetoMultiTrackTargetProxy_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// Three delegates are handed over at once; each one must stay referenced by the caller while
  /// native code may call it.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IButtonListenerProxy_director_connect")]
  public static extern void IButtonListenerProxy_director_connect(HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.IButtonListenerProxy.ButtonDownDelegate jarg2, global::Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.IButtonListenerProxy.ButtonLongPressDelegate jarg3, global::Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.IButtonListenerProxy.ButtonUpDelegate jarg4);

  /// <summary>
  /// jarg2 is a native button value.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IButtonListenerProxy_onButtonDown")]
  public static extern void IButtonListenerProxy_onButtonDown(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IButtonListenerProxy_onButtonLongPressed")]
  public static extern void IButtonListenerProxy_onButtonLongPressed(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IButtonListenerProxy_onButtonUp")]
  public static extern void IButtonListenerProxy_onButtonUp(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ICalibrationRequirementSlopeDistanceProxy_getCalibrationRequirementSlopeDistance")]
  public static extern IntPtr ICalibrationRequirementSlopeDistanceProxy_getCalibrationRequirementSlopeDistance(HandleRef jarg1);

  /// <summary>
  /// Double result, unchanged.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ICalibrationRequirementSlopeDistanceProxy_getSlopeDistanceMax")]
  public static extern double ICalibrationRequirementSlopeDistanceProxy_getSlopeDistanceMax(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ICalibrationRequirementSlopeDistanceProxy_getSlopeDistanceMin")]
  public static extern double ICalibrationRequirementSlopeDistanceProxy_getSlopeDistanceMin(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ICalibrationRequirementSlopeDistanceProxy_SWIGUpcast")]
  public static extern IntPtr ICalibrationRequirementSlopeDistanceProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ICalibrationRequirementVerticalAngleProxy_getVerticalAngleMax")]
  public static extern double ICalibrationRequirementVerticalAngleProxy_getVerticalAngleMax(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ICalibrationRequirementVerticalAngleProxy_getVerticalAngleMin")]
  public static extern double ICalibrationRequirementVerticalAngleProxy_getVerticalAngleMin(HandleRef jarg1);

  /// <summary>
  /// Unlike the upcast imports, this takes a HandleRef, so the source wrapper is guarded during the
  /// call.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ICalibrationRequirementVerticalAngleProxy_SWIGDowncast")]
  public static extern IntPtr ICalibrationRequirementVerticalAngleProxy_SWIGDowncast(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ICalibrationRequirementVerticalAngleProxy_SWIGUpcast")]
  public static extern IntPtr ICalibrationRequirementVerticalAngleProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ICalibrationResultCollimationErrorProxy_getCollimationError")]
  public static extern IntPtr ICalibrationResultCollimationErrorProxy_getCollimationError(HandleRef jarg1);

  /// <summary>
  /// Takes a HandleRef; the returned raw pointer refers to the more specific type.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ICalibrationResultCollimationErrorProxy_SWIGDowncast")]
  public static extern IntPtr ICalibrationResultCollimationErrorProxy_SWIGDowncast(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ICalibrationResultCollimationErrorProxy_SWIGUpcast")]
  public static extern IntPtr ICalibrationResultCollimationErrorProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ICalibrationResultGHPLCollimationErrorProxy_getGHPLCollimationError")]
  public static extern IntPtr ICalibrationResultGHPLCollimationErrorProxy_getGHPLCollimationError(HandleRef jarg1);

  /// <summary>
  /// HandleRef in, raw pointer out; zero stands for no object.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ICalibrationResultGHPLCollimationErrorProxy_SWIGDowncast")]
  public static extern IntPtr ICalibrationResultGHPLCollimationErrorProxy_SWIGDowncast(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ICalibrationResultGHPLCollimationErrorProxy_SWIGUpcast")]
  public static extern IntPtr ICalibrationResultGHPLCollimationErrorProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ICalibrationResultTrunnionAxisErrorProxy_getTrunnionAxisError")]
  public static extern IntPtr ICalibrationResultTrunnionAxisErrorProxy_getTrunnionAxisError(HandleRef jarg1);

  /// <summary>
  /// HandleRef in, raw pointer out; the caller wraps the result.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ICalibrationResultTrunnionAxisErrorProxy_SWIGDowncast")]
  public static extern IntPtr ICalibrationResultTrunnionAxisErrorProxy_SWIGDowncast(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ICalibrationResultTrunnionAxisErrorProxy_SWIGUpcast")]
  public static extern IntPtr ICalibrationResultTrunnionAxisErrorProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ICateye360DegreeTargetProxy_SWIGUpcast")]
  public static extern IntPtr ICateye360DegreeTargetProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ICateyeStickerTargetProxy_SWIGUpcast")]
  public static extern IntPtr ICateyeStickerTargetProxy_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// Returns a raw pointer; delete_RectangleProxy is the release import for that type.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IDisplayElement_getBounds")]
  public static extern IntPtr IDisplayElement_getBounds(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IDisplayElement_getDisplayElementBitmap")]
  public static extern IntPtr IDisplayElement_getDisplayElementBitmap(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IDisplayElement_getDisplayElementText")]
  public static extern IntPtr IDisplayElement_getDisplayElementText(HandleRef jarg1);

  /// <summary>
  /// The element type comes back as its native int value.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IDisplayElement_getDisplayElementType")]
  public static extern int IDisplayElement_getDisplayElementType(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IDisplayElementText_getStartPoint")]
  public static extern IntPtr IDisplayElementText_getStartPoint(HandleRef jarg1);

  /// <summary>
  /// A returned string is copied by the marshaller, which then frees the native buffer with
  /// CoTaskMemFree, so the native side must allocate it in a matching way.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IDisplayElementText_getText")]
  public static extern string IDisplayElementText_getText(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IDisplayElementText_setStartPoint")]
  public static extern void IDisplayElementText_setStartPoint(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// With no CharSet, the string crosses as ANSI text in the system code page; characters outside
  /// it do not survive.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IDisplayElementText_setText")]
  public static extern void IDisplayElementText_setText(HandleRef jarg1, string jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IDisplayElementText_SWIGUpcast")]
  public static extern IntPtr IDisplayElementText_SWIGUpcast(IntPtr jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IDistanceAccuracyObservation_getSlopeDistanceAccuracy")]
  public static extern double IDistanceAccuracyObservation_getSlopeDistanceAccuracy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IDistanceAccuracyObservation_SWIGUpcast")]
  public static extern IntPtr IDistanceAccuracyObservation_SWIGUpcast(IntPtr jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IDistanceObservation_getSlopeDistance")]
  public static extern double IDistanceObservation_getSlopeDistance(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IDistanceObservation_SWIGUpcast")]
  public static extern IntPtr IDistanceObservation_SWIGUpcast(IntPtr jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IDistancePrecisionObservation_getSlopeDistancePrecision")]
  public static extern double IDistancePrecisionObservation_getSlopeDistancePrecision(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IDistancePrecisionObservation_SWIGUpcast")]
  public static extern IntPtr IDistancePrecisionObservation_SWIGUpcast(IntPtr jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IdleAnglesChangedEvent_getAngles")]
  public static extern IntPtr IdleAnglesChangedEvent_getAngles(HandleRef jarg1);

  /// <summary>
  /// Each getter returns a raw pointer to one specific error kind; zero stands for no object.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IInstrumentErrorProxy_getGreenHighPowerLaserCollimationError")]
  public static extern IntPtr IInstrumentErrorProxy_getGreenHighPowerLaserCollimationError(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IInstrumentErrorProxy_getICollimationError")]
  public static extern IntPtr IInstrumentErrorProxy_getICollimationError(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IInstrumentErrorProxy_getOpticalCollimationError")]
  public static extern IntPtr IInstrumentErrorProxy_getOpticalCollimationError(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IInstrumentErrorProxy_getTiltOffset")]
  public static extern IntPtr IInstrumentErrorProxy_getTiltOffset(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IInstrumentErrorProxy_getTrackerCollimationError")]
  public static extern IntPtr IInstrumentErrorProxy_getTrackerCollimationError(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IInstrumentErrorProxy_getTrunnionAxisError")]
  public static extern IntPtr IInstrumentErrorProxy_getTrunnionAxisError(HandleRef jarg1);

  /// <summary>
  /// The preset comes back as its native int value.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IJoystickTurnPresetDirectionProxy_getDirectionPreset")]
  public static extern int IJoystickTurnPresetDirectionProxy_getDirectionPreset(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IJoystickTurnPresetDirectionProxy_getMaximumSpeed")]
  public static extern double IJoystickTurnPresetDirectionProxy_getMaximumSpeed(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IJoystickTurnPresetDirectionProxy_getSpeed")]
  public static extern double IJoystickTurnPresetDirectionProxy_getSpeed(HandleRef jarg1);

  /// <summary>
  /// jarg2 must be a native preset value.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IJoystickTurnPresetDirectionProxy_setDirectionPreset")]
  public static extern void IJoystickTurnPresetDirectionProxy_setDirectionPreset(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IJoystickTurnPresetDirectionProxy_setSpeed")]
  public static extern void IJoystickTurnPresetDirectionProxy_setSpeed(HandleRef jarg1, double jarg2);

  /// <summary>
  /// No underscore before SWIGUpcast in this EntryPoint; keep it exactly as written.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IJoystickTurnPresetDirectionProxySWIGUpcast")]
  public static extern IntPtr IJoystickTurnPresetDirectionProxySWIGUpcast(IntPtr jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IJoystickTurnProxy_getJoystickTurnPresetDirection")]
  public static extern IntPtr IJoystickTurnProxy_getJoystickTurnPresetDirection(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IJoystickTurnProxy_getJoystickTurnType")]
  public static extern int IJoystickTurnProxy_getJoystickTurnType(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IJoystickTurnProxy_getJoystickTurnVariableDirection")]
  public static extern IntPtr IJoystickTurnProxy_getJoystickTurnVariableDirection(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IJoystickTurnVariableDirectionProxy_getHorizontalSpeed")]
  public static extern double IJoystickTurnVariableDirectionProxy_getHorizontalSpeed(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IJoystickTurnVariableDirectionProxy_getMaximumSpeed")]
  public static extern double IJoystickTurnVariableDirectionProxy_getMaximumSpeed(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IJoystickTurnVariableDirectionProxy_getVerticalSpeed")]
  public static extern double IJoystickTurnVariableDirectionProxy_getVerticalSpeed(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IJoystickTurnVariableDirectionProxy_setHorizontalSpeed")]
  public static extern void IJoystickTurnVariableDirectionProxy_setHorizontalSpeed(HandleRef jarg1, double jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IJoystickTurnVariableDirectionProxy_setVerticalSpeed")]
  public static extern void IJoystickTurnVariableDirectionProxy_setVerticalSpeed(HandleRef jarg1, double jarg2);

  /// <summary>
  /// No underscore before SWIGUpcast here either; the exact string is what binds.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IJoystickTurnVariableDirectionProxySWIGUpcast")]
  public static extern IntPtr IJoystickTurnVariableDirectionProxySWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// The EntryPoint has no underscore before SWIGUpcast, unlike the low power variant below.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ILaserHighPowerRuntimeInfoProxySWIGUpcast")]
  public static extern IntPtr ILaserHighPowerRuntimeInfoProxySWIGUpcast(IntPtr jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ILaserLowPowerRuntimeInfoProxy_SWIGUpcast")]
  public static extern IntPtr ILaserLowPowerRuntimeInfoProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ILaserNeedsServiceInfoProxy_SWIGUpcast")]
  public static extern IntPtr ILaserNeedsServiceInfoProxy_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// Keep the LinkQualityCallbackDelegate referenced while the native listener can call it.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ILinkQualityListenerProxy_director_connect")]
  public static extern void ILinkQualityListenerProxy_director_connect(HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ILinkQualityListenerProxy.LinkQualityCallbackDelegate jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ILinkQualityListenerProxy_linkQuality")]
  public static extern void ILinkQualityListenerProxy_linkQuality(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Declared as long, so 64 bits cross.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ILongLongServiceInfo_getValue")]
  public static extern long ILongLongServiceInfo_getValue(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ILongLongServiceInfo_SWIGUpcast")]
  public static extern IntPtr ILongLongServiceInfo_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// Declared as int, so only 32 bits cross, unlike ILongLongServiceInfo_getValue above.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ILongServiceInfo_getValue")]
  public static extern int ILongServiceInfo_getValue(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ILongServiceInfo_SWIGUpcast")]
  public static extern IntPtr ILongServiceInfo_SWIGUpcast(IntPtr jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IMeasurementParameter_getMeasurementParameterDistancePrecision")]
  public static extern IntPtr IMeasurementParameter_getMeasurementParameterDistancePrecision(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IMeasurementParameter_getMeasurementParameterMode")]
  public static extern IntPtr IMeasurementParameter_getMeasurementParameterMode(HandleRef jarg1);

  /// <summary>
  /// The parameter type comes back as its native int value.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IMeasurementParameter_getMeasurementParameterType")]
  public static extern int IMeasurementParameter_getMeasurementParameterType(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IMeasurementParameterDistancePrecision_getStandardDeviation")]
  public static extern double IMeasurementParameterDistancePrecision_getStandardDeviation(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IMeasurementParameterDistancePrecision_getStandardDeviationMaxLimit")]
  public static extern double IMeasurementParameterDistancePrecision_getStandardDeviationMaxLimit(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IMeasurementParameterDistancePrecision_getStandardDeviationMinLimit")]
  public static extern double IMeasurementParameterDistancePrecision_getStandardDeviationMinLimit(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IMeasurementParameterDistancePrecision_setStandardDeviation")]
  public static extern void IMeasurementParameterDistancePrecision_setStandardDeviation(HandleRef jarg1, double jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IMeasurementParameterDistancePrecision_SWIGUpcast")]
  public static extern IntPtr IMeasurementParameterDistancePrecision_SWIGUpcast(IntPtr jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IMeasurementParameterMode_getMode")]
  public static extern int IMeasurementParameterMode_getMode(HandleRef jarg1);

  /// <summary>
  /// jarg2 is a native measurement mode; 4-byte bool result.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IMeasurementParameterMode_isMeasurementModeSupported")]
  public static extern bool IMeasurementParameterMode_isMeasurementModeSupported(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IMeasurementParameterMode_listSupportedMeasurementModes")]
  public static extern IntPtr IMeasurementParameterMode_listSupportedMeasurementModes(HandleRef jarg1);

  /// <summary>
  /// jarg2 must be a native measurement mode value.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IMeasurementParameterMode_setMode")]
  public static extern void IMeasurementParameterMode_setMode(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IMeasurementParameterMode_SWIGUpcast")]
  public static extern IntPtr IMeasurementParameterMode_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// The returned int is a native face value; check the index against InstrumentFaceVector_size.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_InstrumentFaceVector_getitem")]
  public static extern int InstrumentFaceVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_InstrumentFaceVector_size")]
  public static extern uint InstrumentFaceVector_size(HandleRef jarg1);

  /// <summary>
  /// int item; check the index against IntVectorTS_size first.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IntVectorTS_getitem")]
  public static extern int IntVectorTS_getitem(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IntVectorTS_size")]
  public static extern uint IntVectorTS_size(HandleRef jarg1);

  /// <summary>
  /// Each of these three flags crosses as a 4-byte bool.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_InvalidTrackingObservationsExceptionProxy_isTargetLostOnMeasurement")]
  public static extern bool InvalidTrackingObservationsExceptionProxy_isTargetLostOnMeasurement(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_InvalidTrackingObservationsExceptionProxy_isTiltOutOfRange")]
  public static extern bool InvalidTrackingObservationsExceptionProxy_isTiltOutOfRange(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_InvalidTrackingObservationsExceptionProxy_isWrongTargetDistance")]
  public static extern bool InvalidTrackingObservationsExceptionProxy_isWrongTargetDistance(HandleRef jarg1);

  /// <summary>
  /// The EntryPoint ends in SWIGSmartPtrUpcast, a different export name from the plain upcasts;
  /// keep it as written.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_InvalidTrackingObservationsExceptionProxy_SWIGSmartPtrUpcast")]
  public static extern IntPtr InvalidTrackingObservationsExceptionProxy_SWIGSmartPtrUpcast(IntPtr jarg1);

  /// <summary>
  /// Returns a raw pointer for the item at the given int index; check it against
  /// IObservationVector_size first.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IObservationVector_getitem")]
  public static extern IntPtr IObservationVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IObservationVector_size")]
  public static extern uint IObservationVector_size(HandleRef jarg1);

  /// <summary>
  /// SmartPtr upcast export; keep the exact EntryPoint string.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IOpticalCollimationErrorProxy_SWIGSmartPtrUpcast")]
  public static extern IntPtr IOpticalCollimationErrorProxy_SWIGSmartPtrUpcast(IntPtr jarg1);

  /// <summary>
  /// The lock mode comes back as its native int value.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IPrism360DegreeTargetProxy_getTargetLockMode")]
  public static extern int IPrism360DegreeTargetProxy_getTargetLockMode(HandleRef jarg1);

  /// <summary>
  /// jarg2 is a native lock mode; 4-byte bool result.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IPrism360DegreeTargetProxy_isTargetLockModeSupported")]
  public static extern bool IPrism360DegreeTargetProxy_isTargetLockModeSupported(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Returns a vector pointer; CSharp_delete_Prism360DegreeTargetLockModeVector is the release
  /// import for that type.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IPrism360DegreeTargetProxy_listSupportedTargetLockModes")]
  public static extern IntPtr IPrism360DegreeTargetProxy_listSupportedTargetLockModes(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IPrism360DegreeTargetProxy_setTargetLockMode")]
  public static extern void IPrism360DegreeTargetProxy_setTargetLockMode(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IPrism360DegreeTargetProxy_SWIGSmartPtrUpcast")]
  public static extern IntPtr IPrism360DegreeTargetProxy_SWIGSmartPtrUpcast(IntPtr jarg1);

  /// <summary>
  /// The state comes back as its native int value.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IPrismAdvancedTargetProxy_getState")]
  public static extern int IPrismAdvancedTargetProxy_getState(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IPrismAdvancedTargetProxy_getWorkingMode")]
  public static extern int IPrismAdvancedTargetProxy_getWorkingMode(HandleRef jarg1);

  /// <summary>
  /// jarg2 is a native working mode; 4-byte bool result.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IPrismAdvancedTargetProxy_isWorkingModeSupported")]
  public static extern bool IPrismAdvancedTargetProxy_isWorkingModeSupported(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Returns a vector pointer; delete_WorkingModeVector is the release import for that type.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IPrismAdvancedTargetProxy_listSupportedWorkingModes")]
  public static extern IntPtr IPrismAdvancedTargetProxy_listSupportedWorkingModes(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IPrismAdvancedTargetProxy_setWorkingMode")]
  public static extern void IPrismAdvancedTargetProxy_setWorkingMode(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The target id comes back as int.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IPrismIdTargetProxy_getTargetId")]
  public static extern int IPrismIdTargetProxy_getTargetId(HandleRef jarg1);

  /// <summary>
  /// 4-byte bool result.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IPrismIdTargetProxy_isTargetIdSupported")]
  public static extern bool IPrismIdTargetProxy_isTargetIdSupported(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IPrismIdTargetProxy_listSupportedTargetIds")]
  public static extern IntPtr IPrismIdTargetProxy_listSupportedTargetIds(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IPrismIdTargetProxy_setTargetId")]
  public static extern void IPrismIdTargetProxy_setTargetId(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IPrismWithSizeTargetProxy_SWIGUpcast")]
  public static extern IntPtr IPrismWithSizeTargetProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IRuntimeInfoProxy_SWIGUpcast")]
  public static extern IntPtr IRuntimeInfoProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IRuntimeLeftInfoProxy_SWIGUpcast")]
  public static extern IntPtr IRuntimeLeftInfoProxy_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// Start, stop and vertical angles are read and set one native call at a time.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ISearchParameterAbsoluteAnglesProxy_getHorizontalStartAngle")]
  public static extern double ISearchParameterAbsoluteAnglesProxy_getHorizontalStartAngle(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ISearchParameterAbsoluteAnglesProxy_getHorizontalStopAngle")]
  public static extern double ISearchParameterAbsoluteAnglesProxy_getHorizontalStopAngle(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ISearchParameterAbsoluteAnglesProxy_getVerticalAngle")]
  public static extern double ISearchParameterAbsoluteAnglesProxy_getVerticalAngle(HandleRef jarg1);

  /// <summary>
  /// Start and stop are separate setters; nothing here checks how the two relate.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ISearchParameterAbsoluteAnglesProxy_setHorizontalStartAngle")]
  public static extern void ISearchParameterAbsoluteAnglesProxy_setHorizontalStartAngle(HandleRef jarg1, double jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ISearchParameterAbsoluteAnglesProxy_setHorizontalStopAngle")]
  public static extern void ISearchParameterAbsoluteAnglesProxy_setHorizontalStopAngle(HandleRef jarg1, double jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ISearchParameterAbsoluteAnglesProxy_setVerticalAngle")]
  public static extern void ISearchParameterAbsoluteAnglesProxy_setVerticalAngle(HandleRef jarg1, double jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ISearchParameterAbsoluteAnglesProxy_SWIGUpcast")]
  public static extern IntPtr ISearchParameterAbsoluteAnglesProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ISearchParameterHorizontalAngleProxy_getHorizontalAngle")]
  public static extern double ISearchParameterHorizontalAngleProxy_getHorizontalAngle(HandleRef jarg1);

  /// <summary>
  /// Minimum and maximum are separate exports, so reading a range takes two native calls.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ISearchParameterHorizontalAngleProxy_getHorizontalAngleMaximum")]
  public static extern double ISearchParameterHorizontalAngleProxy_getHorizontalAngleMaximum(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ISearchParameterHorizontalAngleProxy_getHorizontalAngleMinimum")]
  public static extern double ISearchParameterHorizontalAngleProxy_getHorizontalAngleMinimum(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ISearchParameterHorizontalAngleProxy_setHorizontalAngle")]
  public static extern void ISearchParameterHorizontalAngleProxy_setHorizontalAngle(HandleRef jarg1, double jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ISearchParameterHorizontalAngleProxy_SWIGUpcast")]
  public static extern IntPtr ISearchParameterHorizontalAngleProxy_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// The search mode comes back as its native int value.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ISearchParameterModeProxy_getSearchMode")]
  public static extern int ISearchParameterModeProxy_getSearchMode(HandleRef jarg1);

  /// <summary>
  /// jarg2 must be a native search mode value.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ISearchParameterModeProxy_setSearchMode")]
  public static extern void ISearchParameterModeProxy_setSearchMode(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ISearchParameterModeProxy_SWIGUpcast")]
  public static extern IntPtr ISearchParameterModeProxy_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// Each typed getter returns a raw pointer; zero stands for no object of that type.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ISearchParameterProxy_getSearchParameterAbsoluteAngles")]
  public static extern IntPtr ISearchParameterProxy_getSearchParameterAbsoluteAngles(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ISearchParameterProxy_getSearchParameterHorizontalAngle")]
  public static extern IntPtr ISearchParameterProxy_getSearchParameterHorizontalAngle(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ISearchParameterProxy_getSearchParameterMode")]
  public static extern IntPtr ISearchParameterProxy_getSearchParameterMode(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ISearchParameterProxy_getSearchParameterRelativeAngles")]
  public static extern IntPtr ISearchParameterProxy_getSearchParameterRelativeAngles(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ISearchParameterRelativeAnglesProxy_getHorizontalAngle")]
  public static extern double ISearchParameterRelativeAnglesProxy_getHorizontalAngle(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ISearchParameterRelativeAnglesProxy_getHorizontalAngleMaximum")]
  public static extern double ISearchParameterRelativeAnglesProxy_getHorizontalAngleMaximum(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ISearchParameterRelativeAnglesProxy_getHorizontalAngleMinimum")]
  public static extern double ISearchParameterRelativeAnglesProxy_getHorizontalAngleMinimum(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ISearchParameterRelativeAnglesProxy_getVerticalAngle")]
  public static extern double ISearchParameterRelativeAnglesProxy_getVerticalAngle(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ISearchParameterRelativeAnglesProxy_getVerticalAngleMaximum")]
  public static extern double ISearchParameterRelativeAnglesProxy_getVerticalAngleMaximum(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ISearchParameterRelativeAnglesProxy_getVerticalAngleMinimum")]
  public static extern double ISearchParameterRelativeAnglesProxy_getVerticalAngleMinimum(HandleRef jarg1);

  /// <summary>
  /// The angle is sent unchanged; nothing here compares it with the minimum or maximum.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ISearchParameterRelativeAnglesProxy_setHorizontalAngle")]
  public static extern void ISearchParameterRelativeAnglesProxy_setHorizontalAngle(HandleRef jarg1, double jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ISearchParameterRelativeAnglesProxy_setVerticalAngle")]
  public static extern void ISearchParameterRelativeAnglesProxy_setVerticalAngle(HandleRef jarg1, double jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ISearchParameterRelativeAnglesProxy_SWIGUpcast")]
  public static extern IntPtr ISearchParameterRelativeAnglesProxy_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// Each info getter returns a raw pointer that the caller wraps.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IServiceInfoProxy_getLaserHighPowerRuntimeInfo")]
  public static extern IntPtr IServiceInfoProxy_getLaserHighPowerRuntimeInfo(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IServiceInfoProxy_getLaserLowPowerRuntimeInfo")]
  public static extern IntPtr IServiceInfoProxy_getLaserLowPowerRuntimeInfo(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IServiceInfoProxy_getLaserNeedsServiceInfo")]
  public static extern IntPtr IServiceInfoProxy_getLaserNeedsServiceInfo(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IServiceInfoProxy_getNextServiceDateInfo")]
  public static extern IntPtr IServiceInfoProxy_getNextServiceDateInfo(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IServiceInfoProxy_getRuntimeInfo")]
  public static extern IntPtr IServiceInfoProxy_getRuntimeInfo(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IServiceInfoProxy_getRuntimeLeftInfo")]
  public static extern IntPtr IServiceInfoProxy_getRuntimeLeftInfo(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IServiceInfoProxy_getServiceRequiredInfo")]
  public static extern IntPtr IServiceInfoProxy_getServiceRequiredInfo(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IServiceRequiredInfoProxy_SWIGUpcast")]
  public static extern IntPtr IServiceRequiredInfoProxy_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// Brightness comes back as int.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IStatusLightConfigurationProxy_getBrightness")]
  public static extern int IStatusLightConfigurationProxy_getBrightness(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IStatusLightConfigurationProxy_getLightState")]
  public static extern int IStatusLightConfigurationProxy_getLightState(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IStatusLightConfigurationProxy_getLightType")]
  public static extern int IStatusLightConfigurationProxy_getLightType(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IStatusLightConfigurationProxy_listSupportedStatusLightStates")]
  public static extern IntPtr IStatusLightConfigurationProxy_listSupportedStatusLightStates(HandleRef jarg1);

  /// <summary>
  /// Brightness is sent as int with no range check on this side.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IStatusLightConfigurationProxy_setBrightness")]
  public static extern void IStatusLightConfigurationProxy_setBrightness(HandleRef jarg1, int jarg2);

  /// <summary>
  /// jarg2 must be a native light state value.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_IStatusLightConfigurationProxy_setLightState")]
  public static extern void IStatusLightConfigurationProxy_setLightState(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITargetAimingParameterLostTargetFollowTimeProxy_getLostTargetFollowTime")]
  public static extern double ITargetAimingParameterLostTargetFollowTimeProxy_getLostTargetFollowTime(HandleRef jarg1);

  /// <summary>
  /// The follow time is sent as a double unchanged.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITargetAimingParameterLostTargetFollowTimeProxy_setLostTargetFollowTime")]
  public static extern void ITargetAimingParameterLostTargetFollowTimeProxy_setLostTargetFollowTime(HandleRef jarg1, double jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITargetAimingParameterLostTargetFollowTimeProxy_SWIGUpcast")]
  public static extern IntPtr ITargetAimingParameterLostTargetFollowTimeProxy_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// Each typed target getter returns a raw pointer; zero stands for no object of that type.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITargetProxy_getBrimeto360Target")]
  public static extern IntPtr ITargetProxy_getBrimeto360Target(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITargetProxy_getBrimetoMultiTrackTarget")]
  public static extern IntPtr ITargetProxy_getBrimetoMultiTrackTarget(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITargetProxy_getDirectReflexHighPowerLaserTarget")]
  public static extern IntPtr ITargetProxy_getDirectReflexHighPowerLaserTarget(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITargetProxy_getDirectReflexTarget")]
  public static extern IntPtr ITargetProxy_getDirectReflexTarget(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITargetProxy_getGreenHighPowerLaserTarget")]
  public static extern IntPtr ITargetProxy_getGreenHighPowerLaserTarget(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITargetProxy_getPrismAdvancedTarget")]
  public static extern IntPtr ITargetProxy_getPrismAdvancedTarget(HandleRef jarg1);

  /// <summary>
  /// The target type comes back as its native int value.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITargetProxy_getTargetType")]
  public static extern int ITargetProxy_getTargetType(HandleRef jarg1);

  /// <summary>
  /// Keep the TrackingStateChangedCallback delegate referenced while the native listener exists.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITrackingStateChangedListenerProxy_director_connect")]
  public static extern void ITrackingStateChangedListenerProxy_director_connect(HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ITrackingStateChangedListenerProxy.TrackingStateChangedCallback jarg2);

  /// <summary>
  /// Takes no arguments and returns a raw pointer.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITrackingStateChangedListenerProxy_ITrackingStateChangedListenerProxyInternal")]
  public static extern IntPtr ITrackingStateChangedListenerProxy_ITrackingStateChangedListenerProxyInternal();

  /// <summary>
  /// Distinct from the delete imports though it also takes only a HandleRef.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITrackingStateChangedListenerProxy_RemoveReference")]
  public static extern void ITrackingStateChangedListenerProxy_RemoveReference(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITrackingStateChangedListenerProxy_trackingStateChanged")]
  public static extern void ITrackingStateChangedListenerProxy_trackingStateChanged(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITrunnionAxisErrorCalibrationProxy_getTrunnionAxisErrorCalibration")]
  public static extern IntPtr ITrunnionAxisErrorCalibrationProxy_getTrunnionAxisErrorCalibration(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITrunnionAxisErrorCalibrationProxy_SWIGUpcast")]
  public static extern IntPtr ITrunnionAxisErrorCalibrationProxy_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// Double result, unchanged.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITrunnionAxisErrorProxy_getAngle")]
  public static extern double ITrunnionAxisErrorProxy_getAngle(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITrunnionAxisErrorProxy_SWIGUpcast")]
  public static extern IntPtr ITrunnionAxisErrorProxy_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// Horizontal and vertical speeds are separate exports and separate native calls.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITurnToFeatureDualSpeedProxy_getHorizontalAngleSpeed")]
  public static extern double ITurnToFeatureDualSpeedProxy_getHorizontalAngleSpeed(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITurnToFeatureDualSpeedProxy_getMaximumSpeed")]
  public static extern double ITurnToFeatureDualSpeedProxy_getMaximumSpeed(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITurnToFeatureDualSpeedProxy_getVerticalAngleSpeed")]
  public static extern double ITurnToFeatureDualSpeedProxy_getVerticalAngleSpeed(HandleRef jarg1);

  /// <summary>
  /// Speed is sent as a double with no range check on this side.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITurnToFeatureDualSpeedProxy_setHorizontalAngleSpeed")]
  public static extern void ITurnToFeatureDualSpeedProxy_setHorizontalAngleSpeed(HandleRef jarg1, double jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITurnToFeatureDualSpeedProxy_setVerticalAngleSpeed")]
  public static extern void ITurnToFeatureDualSpeedProxy_setVerticalAngleSpeed(HandleRef jarg1, double jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITurnToFeatureDualSpeedProxy_SWIGUpcast")]
  public static extern IntPtr ITurnToFeatureDualSpeedProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITurnToFeatureProxy_getTurnToFeatureDualSpeed")]
  public static extern IntPtr ITurnToFeatureProxy_getTurnToFeatureDualSpeed(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITurnToFeatureProxy_getTurnToFeatureServoFocus")]
  public static extern IntPtr ITurnToFeatureProxy_getTurnToFeatureServoFocus(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITurnToFeatureProxy_getTurnToFeatureSpeed")]
  public static extern IntPtr ITurnToFeatureProxy_getTurnToFeatureSpeed(HandleRef jarg1);

  /// <summary>
  /// The feature type comes back as its native int value.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITurnToFeatureProxy_getType")]
  public static extern int ITurnToFeatureProxy_getType(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITurnToFeatureServoFocusProxy_getSlopeDistance")]
  public static extern double ITurnToFeatureServoFocusProxy_getSlopeDistance(HandleRef jarg1);

  /// <summary>
  /// The distance is sent as a double unchanged.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITurnToFeatureServoFocusProxy_setSlopeDistance")]
  public static extern void ITurnToFeatureServoFocusProxy_setSlopeDistance(HandleRef jarg1, double jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITurnToFeatureServoFocusProxy_SWIGUpcast")]
  public static extern IntPtr ITurnToFeatureServoFocusProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITurnToFeatureSpeedProxy_getMaximumSpeed")]
  public static extern double ITurnToFeatureSpeedProxy_getMaximumSpeed(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITurnToFeatureSpeedProxy_getSpeed")]
  public static extern double ITurnToFeatureSpeedProxy_getSpeed(HandleRef jarg1);

  /// <summary>
  /// Speed is sent unchanged; nothing here compares it with getMaximumSpeed.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITurnToFeatureSpeedProxy_setSpeed")]
  public static extern void ITurnToFeatureSpeedProxy_setSpeed(HandleRef jarg1, double jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITurnToFeatureSpeedProxy_SWIGUpcast")]
  public static extern IntPtr ITurnToFeatureSpeedProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITurnToParameterAngleProxy_getAngles")]
  public static extern IntPtr ITurnToParameterAngleProxy_getAngles(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITurnToParameterAngleProxy_getTurnToParameterAngle")]
  public static extern IntPtr ITurnToParameterAngleProxy_getTurnToParameterAngle(HandleRef jarg1);

  /// <summary>
  /// The parameter type comes back as its native int value.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITurnToParameterAngleProxy_getTurnToParameterType")]
  public static extern int ITurnToParameterAngleProxy_getTurnToParameterType(HandleRef jarg1);

  /// <summary>
  /// The angles object crosses by HandleRef.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITurnToParameterAngleProxy_setAngles")]
  public static extern void ITurnToParameterAngleProxy_setAngles(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITurnToParameterAngleProxy_SWIGUpcast")]
  public static extern IntPtr ITurnToParameterAngleProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITurnToParameterHorizontalAngleProxy_getHorizontalAngle")]
  public static extern double ITurnToParameterHorizontalAngleProxy_getHorizontalAngle(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITurnToParameterHorizontalAngleProxy_getTurnToParameterHorizontalAngle")]
  public static extern IntPtr ITurnToParameterHorizontalAngleProxy_getTurnToParameterHorizontalAngle(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITurnToParameterHorizontalAngleProxy_getTurnToParameterType")]
  public static extern int ITurnToParameterHorizontalAngleProxy_getTurnToParameterType(HandleRef jarg1);

  /// <summary>
  /// The angle is sent as a double unchanged.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITurnToParameterHorizontalAngleProxy_setHorizontalAngle")]
  public static extern void ITurnToParameterHorizontalAngleProxy_setHorizontalAngle(HandleRef jarg1, double jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITurnToParameterHorizontalAngleProxy_SWIGUpcast")]
  public static extern IntPtr ITurnToParameterHorizontalAngleProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITurnToParameterProxy_getTurnToParameterType")]
  public static extern int ITurnToParameterProxy_getTurnToParameterType(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITurnToParameterVerticalAngleProxy_getTurnToParameterType")]
  public static extern int ITurnToParameterVerticalAngleProxy_getTurnToParameterType(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITurnToParameterVerticalAngleProxy_getTurnToParameterVerticalAngle")]
  public static extern IntPtr ITurnToParameterVerticalAngleProxy_getTurnToParameterVerticalAngle(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITurnToParameterVerticalAngleProxy_getVerticalAngle")]
  public static extern double ITurnToParameterVerticalAngleProxy_getVerticalAngle(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITurnToParameterVerticalAngleProxy_setVerticalAngle")]
  public static extern void ITurnToParameterVerticalAngleProxy_setVerticalAngle(HandleRef jarg1, double jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITurnToParameterVerticalAngleProxy_SWIGUpcast")]
  public static extern IntPtr ITurnToParameterVerticalAngleProxy_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// Keep the StateChangedCallback delegate referenced while the native listener exists.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITurnToStateChangedListenerProxy_director_connect")]
  public static extern void ITurnToStateChangedListenerProxy_director_connect(HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ITurnToStateChangedListenerProxy.StateChangedCallback jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITurnToStateChangedListenerProxy_turnToStateChanged")]
  public static extern void ITurnToStateChangedListenerProxy_turnToStateChanged(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The returned int is a native joystick turn type; check the index against
  /// JoystickTurnTypeVector_size.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_JoystickTurnTypeVector_getitem")]
  public static extern int JoystickTurnTypeVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_JoystickTurnTypeVector_size")]
  public static extern uint JoystickTurnTypeVector_size(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_LevelTiltProxy_getSighting")]
  public static extern double LevelTiltProxy_getSighting(HandleRef jarg1);

  /// <summary>
  /// The tilt state comes back as its native int value.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_LevelTiltProxy_getTiltState")]
  public static extern int LevelTiltProxy_getTiltState(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_LevelTiltProxy_getTrunnion")]
  public static extern double LevelTiltProxy_getTrunnion(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_LevelTiltProxy_setSighting")]
  public static extern void LevelTiltProxy_setSighting(HandleRef jarg1, double jarg2);

  /// <summary>
  /// jarg2 must be a native tilt state value.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_LevelTiltProxy_setTiltState")]
  public static extern void LevelTiltProxy_setTiltState(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_LevelTiltProxy_setTrunnion")]
  public static extern void LevelTiltProxy_setTrunnion(HandleRef jarg1, double jarg2);

  /// <summary>
  /// The quality comes back as int.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_LinkQualityEventProxy_getQuality")]
  public static extern int LinkQualityEventProxy_getQuality(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_MeasurementModeVector_getitem")]
  public static extern int MeasurementModeVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_MeasurementModeVector_size")]
  public static extern uint MeasurementModeVector_size(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_MeasurementParameterTypeVector_getitem")]
  public static extern int MeasurementParameterTypeVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_MeasurementParameterTypeVector_size")]
  public static extern uint MeasurementParameterTypeVector_size(HandleRef jarg1);

  /// <summary>
  /// Returns a new vector pointer; DELETE_Brimeto360CheckIdModeVector releases this type.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_new_Brimeto360CheckIdModeVector")]
  public static extern IntPtr new_Brimeto360CheckIdModeVector();

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_new_BrimetoMultiTrackCheckIdModeVector")]
  public static extern IntPtr new_BrimetoMultiTrackCheckIdModeVector();

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_new_ButtonTypeVector")]
  public static extern IntPtr new_ButtonTypeVector();

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_new_CorrectionValueTypeVector")]
  public static extern IntPtr new_CorrectionValueTypeVector();

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_new_DisplayElementTypeVector")]
  public static extern IntPtr new_DisplayElementTypeVector();

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_new_DisplayElementVector")]
  public static extern IntPtr new_DisplayElementVector();

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_new_GreenHighPowerLaserStateVector")]
  public static extern IntPtr new_GreenHighPowerLaserStateVector();

  /// <summary>
  /// Pair with IButtonListenerProxy_director_connect to attach the three callbacks.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_new_IButtonListenerProxy")]
  public static extern IntPtr new_IButtonListenerProxy();

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_new_IdleAnglesChangedEvent")]
  public static extern IntPtr new_IdleAnglesChangedEvent(HandleRef jarg1);

  /// <summary>
  /// Takes no arguments; delete_IInstrumentErrorProxy is the release import for this type.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_new_IInstrumentErrorProxy")]
  public static extern IntPtr new_IInstrumentErrorProxy();

  /// <summary>
  /// Pair with ILinkQualityListenerProxy_director_connect to attach the callback.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_new_ILinkQualityListenerProxy")]
  public static extern IntPtr new_ILinkQualityListenerProxy();

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_new_IntVectorTS")]
  public static extern IntPtr new_IntVectorTS();

  /// <summary>
  /// The three flags cross as 4-byte bools and the string as ANSI text.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_new_InvalidTrackingObservationsExceptionProxy__SWIG_0")]
  public static extern IntPtr new_InvalidTrackingObservationsExceptionProxy__SWIG_0(bool jarg1, bool jarg2, bool jarg3, string jarg4, int jarg5);

  /// <summary>
  /// Takes an existing exception object by HandleRef.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_new_InvalidTrackingObservationsExceptionProxy__SWIG_1")]
  public static extern IntPtr new_InvalidTrackingObservationsExceptionProxy__SWIG_1(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_new_IObservationVector")]
  public static extern IntPtr new_IObservationVector();

  /// <summary>
  /// Pair with ITurnToStateChangedListenerProxy_director_connect to attach the callback.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_new_ITurnToStateChangedListenerProxy")]
  public static extern IntPtr new_ITurnToStateChangedListenerProxy();

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_new_JoystickTurnTypeVector")]
  public static extern IntPtr new_JoystickTurnTypeVector();

  /// <summary>
  /// jarg1 is a native tilt state, followed by two doubles.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_new_LevelTiltProxy__SWIG_0")]
  public static extern IntPtr new_LevelTiltProxy__SWIG_0(int jarg1, double jarg2, double jarg3);

  /// <summary>
  /// Three constructors split by suffix: values, nothing, or another object's handle.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_new_LevelTiltProxy__SWIG_1")]
  public static extern IntPtr new_LevelTiltProxy__SWIG_1();

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_new_LevelTiltProxy__SWIG_2")]
  public static extern IntPtr new_LevelTiltProxy__SWIG_2(HandleRef jarg1);

  /// <summary>
  /// jarg1 is the quality as int.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_new_LinkQualityEventProxy")]
  public static extern IntPtr new_LinkQualityEventProxy(int jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_new_MeasurementModeVector")]
  public static extern IntPtr new_MeasurementModeVector();

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_new_MeasurementParameterTypeVector")]
  public static extern IntPtr new_MeasurementParameterTypeVector();

  /// <summary>
  /// __SWIG_0 takes nothing; __SWIG_1 takes four ints.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_new_RectangleProxy__SWIG_0")]
  public static extern IntPtr new_RectangleProxy__SWIG_0();

  /// <summary>
  /// The four ints are sent unchanged with no check on this side.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_new_RectangleProxy__SWIG_1")]
  public static extern IntPtr new_RectangleProxy__SWIG_1(int jarg1, int jarg2, int jarg3, int jarg4);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_new_SearchObservationsEventProxy")]
  public static extern IntPtr new_SearchObservationsEventProxy(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_new_SearchParameterTypeVector")]
  public static extern IntPtr new_SearchParameterTypeVector();

  /// <summary>
  /// Same three-way constructor split as the other object vectors: nothing, a handle, or an int.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_new_SearchParameterVector__SWIG_0")]
  public static extern IntPtr new_SearchParameterVector__SWIG_0();

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_new_SearchParameterVector__SWIG_1")]
  public static extern IntPtr new_SearchParameterVector__SWIG_1(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_new_SearchParameterVector__SWIG_2")]
  public static extern IntPtr new_SearchParameterVector__SWIG_2(int jarg1);

  /// <summary>
  /// Takes a byte, so only 0 to 255 fit; a value such as 300 cannot be passed without losing bits.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_new_SearchProgressEventProxy")]
  public static extern IntPtr new_SearchProgressEventProxy(byte jarg1);

  /// <summary>
  /// Two imports share this managed name; the two-handle call binds to __SWIG_0.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_NEW_TrackingObservationsEventProxy__SWIG_0")]
  public static extern IntPtr NEW_TrackingObservationsEventProxy(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The one-handle call binds to __SWIG_1.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_NEW_TrackingObservationsEventProxy__SWIG_1")]
  public static extern IntPtr NEW_TrackingObservationsEventProxy(HandleRef jarg1);

  /// <summary>
  /// jarg1 is the native tracking state value.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_NEW_TrackingStateChangedEventProxy")]
  public static extern IntPtr NEW_TrackingStateChangedEventProxy(int jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_new_TrackLightStateVector")]
  public static extern IntPtr new_TrackLightStateVector();

  /// <summary>
  /// Bound only by the short EntryPoint string; renaming the managed method does not change which
  /// export is called.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_pa")]
  public static extern void CSharp_delete_IBrasatecServoFocusProxy(HandleRef jarg1);

  /// <summary>
  /// Short EntryPoint string; the distance is sent as a double unchanged.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_pb")]
  public static extern void CSharp_IBrasatecServoFocusProxy_SetFocusDistance(HandleRef jarg1, double jarg2);

  /// <summary>
  /// Short EntryPoint string; returns a raw pointer for the caller to wrap.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_pc")]
  public static extern IntPtr CSharp_IBrasatecServoFocusProxy_getBrasatecServoFocus(HandleRef jarg1);

  /// <summary>
  /// Bound only by its short EntryPoint string.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_pj")]
  public static extern void CSharp_delete_IBrasatecReticleProxy(HandleRef jarg1);

  /// <summary>
  /// Short EntryPoint string; brightness comes back as int.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_pk")]
  public static extern int CSharp_IBrasatecReticleProxy_getReticleBrightness(HandleRef jarg1);

  /// <summary>
  /// Short EntryPoint string; brightness is sent as int with no range check here.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_pl")]
  public static extern void CSharp_IBrasatecReticleProxy_setReticleBrightness(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_pm")]
  public static extern IntPtr CSharp_IBrasatecReticleProxy_getBrasatecReticle(HandleRef jarg1);

  /// <summary>
  /// Bound only by its short EntryPoint string.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_qq")]
  public static extern void CSharp_delete_IBrasatecSearchProxy(HandleRef jarg1);

  /// <summary>
  /// Short EntryPoint string; the listener is guarded by its HandleRef only during the call.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_qr")]
  public static extern void CSharp_IBrasatecSearchProxy_addSearchStateChangedListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_qs")]
  public static extern void CSharp_IBrasatecSearchProxy_removeSearchStateChangedListener(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Short EntryPoint string; the state comes back as its native int value.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_qt")]
  public static extern int CSharp_IBrasatecSearchProxy_getSearchState(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_qu")]
  public static extern IntPtr CSharp_IBrasatecSearchProxy_listSupportedParameterTypes(HandleRef jarg1);

  /// <summary>
  /// Short EntryPoint string; jarg2 is a native parameter type and the bool is 4 bytes.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_qv")]
  public static extern bool CSharp_IBrasatecSearchProxy_isParameterSupported(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Short EntryPoint string; jarg2 is a native parameter type.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_qw")]
  public static extern IntPtr CSharp_IBrasatecSearchProxy_createParameter(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_qx")]
  public static extern bool CSharp_IBrasatecSearchProxy_isTargetSupported(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Short EntryPoint string; jarg2 is a handle guarded only during the call.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_qy")]
  public static extern void CSharp_IBrasatecSearchProxy_search(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_qz")]
  public static extern void CSharp_IBrasatecSearchProxy_cancelSearch(HandleRef jarg1);

  /// <summary>
  /// Short EntryPoint string; returns a raw pointer for the caller to wrap.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ra")]
  public static extern IntPtr CSharp_IBrasatecSearchProxy_getBrasatecSearch(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_RectangleProxy_Height_get")]
  public static extern int RectangleProxy_Height_get(HandleRef jarg1);

  /// <summary>
  /// The height is sent as int unchanged.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_RectangleProxy_Height_set")]
  public static extern void RectangleProxy_Height_set(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_RectangleProxy_Width_get")]
  public static extern int RectangleProxy_Width_get(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_RectangleProxy_Width_set")]
  public static extern void RectangleProxy_Width_set(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_RectangleProxy_X_get")]
  public static extern int RectangleProxy_X_get(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_RectangleProxy_X_set")]
  public static extern void RectangleProxy_X_set(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_RectangleProxy_Y_get")]
  public static extern int RectangleProxy_Y_get(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_RectangleProxy_Y_set")]
  public static extern void RectangleProxy_Y_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Returns a raw pointer to the observation carried by the event.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_SearchObservationsEventProxy_getObservation")]
  public static extern IntPtr SearchObservationsEventProxy_getObservation(HandleRef jarg1);

  /// <summary>
  /// The returned int is a native search parameter type; check the index first.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_SearchParameterTypeVector_getitem")]
  public static extern int SearchParameterTypeVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_SearchParameterTypeVector_size")]
  public static extern uint SearchParameterTypeVector_size(HandleRef jarg1);

  /// <summary>
  /// The parameter crosses by HandleRef, guarded only during the call.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_SearchParameterVector_Add")]
  public static extern void SearchParameterVector_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_SearchParameterVector_AddRange")]
  public static extern void SearchParameterVector_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_SearchParameterVector_capacity")]
  public static extern uint SearchParameterVector_capacity(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_SearchParameterVector_Clear")]
  public static extern void SearchParameterVector_Clear(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_SearchParameterVector_Contains")]
  public static extern bool SearchParameterVector_Contains(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_SearchParameterVector_GetRange")]
  public static extern IntPtr SearchParameterVector_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// getRangeConstElement and getRangeElement share one signature; only the EntryPoint string tells
  /// them apart.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_SearchParameterVector_getRangeConstElement")]
  public static extern IntPtr SearchParameterVector_getRangeConstElement(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_SearchParameterVector_getRangeElement")]
  public static extern IntPtr SearchParameterVector_getRangeElement(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_SearchParameterVector_IndexOf")]
  public static extern int SearchParameterVector_IndexOf(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_SearchParameterVector_Insert")]
  public static extern void SearchParameterVector_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_SearchParameterVector_InsertRange")]
  public static extern void SearchParameterVector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_SearchParameterVector_LastIndexOf")]
  public static extern int SearchParameterVector_LastIndexOf(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_SearchParameterVector_Remove")]
  public static extern bool SearchParameterVector_Remove(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_SearchParameterVector_RemoveAt")]
  public static extern void SearchParameterVector_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_SearchParameterVector_RemoveRange")]
  public static extern void SearchParameterVector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_SearchParameterVector_Repeat")]
  public static extern IntPtr SearchParameterVector_Repeat(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_SearchParameterVector_reserve")]
  public static extern void SearchParameterVector_reserve(HandleRef jarg1, uint jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_SearchParameterVector_Reverse__SWIG_0")]
  public static extern void SearchParameterVector_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_SearchParameterVector_Reverse__SWIG_1")]
  public static extern void SearchParameterVector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_SearchParameterVector_SetRange")]
  public static extern void SearchParameterVector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// jarg2 is the index and jarg3 the item handle; no bounds check happens on this side.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_SearchParameterVector_setRangeElement")]
  public static extern void SearchParameterVector_setRangeElement(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// uint count; an unchecked int cast wraps above int.MaxValue.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_SearchParameterVector_size")]
  public static extern uint SearchParameterVector_size(HandleRef jarg1);

  /// <summary>
  /// Progress comes back as a byte, so 0 to 255.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_SearchProgressEventProxy_getSearchProgress")]
  public static extern byte SearchProgressEventProxy_getSearchProgress(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_StatusLightStateVector_getitem")]
  public static extern int StatusLightStateVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_StatusLightStateVector_size")]
  public static extern uint StatusLightStateVector_size(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_StatusLightTypeVector_getitem")]
  public static extern int StatusLightTypeVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_StatusLightTypeVector_size")]
  public static extern uint StatusLightTypeVector_size(HandleRef jarg1);

  /// <summary>
  /// The EntryPoint puts SWIG before the type name; keep it exactly as written.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_SWIGIPrismAdvancedTargetProxyUpcast")]
  public static extern IntPtr SWIGIPrismAdvancedTargetProxyUpcast(IntPtr jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_SWIGIPrismFinelockLongRangeTargetProxyUpcast")]
  public static extern IntPtr SWIGIPrismFinelockLongRangeTargetProxyUpcast(IntPtr jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_SWIGIPrismFinelockTargetProxyUpcast")]
  public static extern IntPtr SWIGIPrismFinelockTargetProxyUpcast(IntPtr jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_SWIGIPrismIdTargetProxyUpcast")]
  public static extern IntPtr SWIGIPrismIdTargetProxyUpcast(IntPtr jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_SWIGIPrismLongRangeTargetProxyUpcast")]
  public static extern IntPtr SWIGIPrismLongRangeTargetProxyUpcast(IntPtr jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_SWIGIPrismTargetProxyUpcast")]
  public static extern IntPtr SWIGIPrismTargetProxyUpcast(IntPtr jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_TargetAimingParameterTypeVector_getitem")]
  public static extern int TargetAimingParameterTypeVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_TargetAimingParameterTypeVector_size")]
  public static extern uint TargetAimingParameterTypeVector_size(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_TargetChangedEventProxy_getTarget")]
  public static extern IntPtr TargetChangedEventProxy_getTarget(HandleRef jarg1);

  /// <summary>
  /// The returned int is a native target type; check the index against TargetTypeVector_size.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_TargetTypeVector_getitem")]
  public static extern int TargetTypeVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_TargetTypeVector_size")]
  public static extern uint TargetTypeVector_size(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_TiltChangedEventProxy_getTilt")]
  public static extern IntPtr TiltChangedEventProxy_getTilt(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_TiltStateChangedEventProxy_getTiltState")]
  public static extern int TiltStateChangedEventProxy_getTiltState(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_TiltStateVector_getitem")]
  public static extern int TiltStateVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_TiltStateVector_size")]
  public static extern uint TiltStateVector_size(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_TrackingModeVector_getitem")]
  public static extern int TrackingModeVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_TrackingModeVector_size")]
  public static extern uint TrackingModeVector_size(HandleRef jarg1);

  /// <summary>
  /// Returns a raw pointer to the exception object; zero stands for none.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_TrackingObservationsEventProxy_getException")]
  public static extern IntPtr TrackingObservationsEventProxy_getException(HandleRef jarg1);

  /// <summary>
  /// getObservationContainer and getObservationContainerNoThrow share one signature; only the
  /// EntryPoint string decides which runs.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_TrackingObservationsEventProxy_getObservationContainer")]
  public static extern IntPtr TrackingObservationsEventProxy_getObservationContainer(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_TrackingObservationsEventProxy_getObservationContainerNoThrow")]
  public static extern IntPtr TrackingObservationsEventProxy_getObservationContainerNoThrow(HandleRef jarg1);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_TrackingStateChangedEventProxy_getTrackingState")]
  public static extern int TrackingStateChangedEventProxy_getTrackingState(HandleRef jarg1);

  /// <summary>
  /// The returned int is a native track light state; check the index against
  /// TrackLightStateVector_size.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_TrackLightStateVector_getitem")]
  public static extern int TrackLightStateVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_TrackLightStateVector_size")]
  public static extern uint TrackLightStateVector_size(HandleRef jarg1);

  /// <summary>
  /// The returned int is a native working mode; check the index against WorkingModeVector_size.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_WorkingModeVector_getitem")]
  public static extern int WorkingModeVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_WorkingModeVector_size")]
  public static extern uint WorkingModeVector_size(HandleRef jarg1);
}
}

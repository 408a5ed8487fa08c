namespace App.ElectronicBubble {
    using System;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// The entry points of the native GNSS library that the wrappers call.
    /// </summary>
    internal partial class NativeGnss {
        
        /// <summary>
        /// Every declaration in this class binds by its EntryPoint string, not by the method name,
        /// so a method can be renamed freely but the string must match the native export character
        /// for character. The library is loaded on the first call to any of these methods. A
        /// missing file raises DllNotFoundException, and a missing export raises
        /// EntryPointNotFoundException on the first call of that one method, not when the class
        /// loads. No CallingConvention is given, so the platform default applies (stdcall on 32-bit
        /// Windows), and the native exports have to be built with the same convention.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_CorrectionDataSourceTypeVector_Dispose")]
        public static extern void CorrectionDataSourceTypeVector_Dispose(HandleRef jarg1);

        /// <summary>
        /// getitem takes a signed 32-bit index while size returns an unsigned 32-bit count, so
        /// loops have to cast the count. Valid indexes run from 0 to size - 1, and an empty vector
        /// (size 0) has none. Enum elements arrive as plain int and must be cast to the managed
        /// enum.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_CorrectionDataSourceTypeVector_getitem")]
        public static extern int CorrectionDataSourceTypeVector_getitem(HandleRef jarg1, int jarg2);

        /// <summary>
        /// A count above 2,147,483,647 cannot be reached through the int index of getitem.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_CorrectionDataSourceTypeVector_size")]
        public static extern uint CorrectionDataSourceTypeVector_size(HandleRef jarg1);

        /// <summary>
        /// Reads through a HandleRef so the wrapper that owns the native object stays reachable
        /// until the call returns. Without it, the finalizer could delete the object while native
        /// code is still using it.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_AdvancedBaseDataProxy_getAntennaId")]
        public static extern int CSharp_AdvancedBaseDataProxy_getAntennaId(HandleRef jarg1);

        /// <summary>
        /// A string return makes the marshaller copy the native characters and then free the
        /// returned buffer with CoTaskMemFree, so the native side must hand over a buffer allocated
        /// in a compatible way. A null pointer comes back as a null string. CharSet is not set, so
        /// the text is read as ANSI.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_AdvancedBaseDataProxy_getCode")]
        public static extern string CSharp_AdvancedBaseDataProxy_getCode(HandleRef jarg1);

        /// <summary>
        /// The value crosses as a 64-bit double with no conversion, so this getter and
        /// setAntennaHeight share whatever unit the native side uses.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_AntennaHeightConfigurationProxy_getAntennaHeight")]
        public static extern double CSharp_AntennaHeightConfigurationProxy_getAntennaHeight(HandleRef jarg1);

        /// <summary>
        /// Enums cross as int. The managed enum behind this value must keep the same numbers as the
        /// native one, because no name mapping happens at the boundary.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_AntennaHeightConfigurationProxy_getMeasurementMethod")]
        public static extern int CSharp_AntennaHeightConfigurationProxy_getMeasurementMethod(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_AntennaHeightConfigurationProxy_setAntennaHeight")]
        public static extern void CSharp_AntennaHeightConfigurationProxy_setAntennaHeight(HandleRef jarg1, double jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_AntennaHeightConfigurationProxy_setMeasurementMethod")]
        public static extern void CSharp_AntennaHeightConfigurationProxy_setMeasurementMethod(HandleRef jarg1, int jarg2);

        /// <summary>
        /// Enum elements come back as ints; the managed enum must share the native numeric values.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_AntennaTypeVector_getitem")]
        public static extern int CSharp_AntennaTypeVector_getitem(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_AntennaTypeVector_size")]
        public static extern uint CSharp_AntennaTypeVector_size(HandleRef jarg1);

        /// <summary>
        /// The HandleRef for the device keeps it alive only until this call returns. If the native
        /// container stores the pointer rather than a copy, the managed wrapper must be held
        /// elsewhere for as long as the container uses it.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_BluetoothDeviceListContainerProxy_addBluetoothDevice")]
        public static extern void CSharp_BluetoothDeviceListContainerProxy_addBluetoothDevice(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_BluetoothDeviceListContainerProxy_clearBluetoothDeviceList")]
        public static extern void CSharp_BluetoothDeviceListContainerProxy_clearBluetoothDeviceList(HandleRef jarg1);

        /// <summary>
        /// Returns a raw pointer with no ownership information. The caller decides whether the
        /// wrapper built from it deletes the object, and deleting a pointer the container still
        /// owns would free it twice.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_BluetoothDeviceListContainerProxy_getList")]
        public static extern IntPtr CSharp_BluetoothDeviceListContainerProxy_getList(HandleRef jarg1);

        /// <summary>
        /// Nothing in this declaration ties the returned pointer to the lifetime of jarg1;
        /// ownership is decided when the managed wrapper is built from it.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_BluetoothDeviceProxy_clone")]
        public static extern IntPtr CSharp_BluetoothDeviceProxy_clone(HandleRef jarg1);

        /// <summary>
        /// The returned text is decoded with the ANSI code page, so characters outside that code
        /// page do not come back as they were stored on the native side.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_BluetoothDeviceProxy_getAddress")]
        public static extern string CSharp_BluetoothDeviceProxy_getAddress(HandleRef jarg1);

        /// <summary>
        /// A null native pointer becomes a null managed string, not an empty one. Callers comparing
        /// the name must handle null.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_BluetoothDeviceProxy_getName")]
        public static extern string CSharp_BluetoothDeviceProxy_getName(HandleRef jarg1);

        /// <summary>
        /// Object vectors hand back each element as a raw pointer, and nothing here checks for
        /// IntPtr.Zero. The element's lifetime follows what the native vector does with it.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_BluetoothDeviceVector_getitem")]
        public static extern IntPtr CSharp_BluetoothDeviceVector_getitem(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_BluetoothDeviceVector_size")]
        public static extern uint CSharp_BluetoothDeviceVector_size(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_CalibrationAgeInformationProxy_getCalibrationAgeLimit")]
        public static extern int CSharp_CalibrationAgeInformationProxy_getCalibrationAgeLimit(HandleRef jarg1);

        /// <summary>
        /// The time value is a 64-bit signed integer. The native export must return a 64-bit type
        /// as well, or the upper half of the returned value is undefined on 64-bit targets.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_CalibrationAgeInformationProxy_getLastCalibration")]
        public static extern long CSharp_CalibrationAgeInformationProxy_getLastCalibration(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_CoordinatesProxy_getHeight")]
        public static extern double CSharp_CoordinatesProxy_getHeight(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_CoordinatesProxy_getLatitude")]
        public static extern double CSharp_CoordinatesProxy_getLatitude(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_CoordinatesProxy_getLongitude")]
        public static extern double CSharp_CoordinatesProxy_getLongitude(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_CorrectionDataFormatVector_getitem")]
        public static extern int CSharp_CorrectionDataFormatVector_getitem(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_CorrectionDataFormatVector_size")]
        public static extern uint CSharp_CorrectionDataFormatVector_size(HandleRef jarg1);

        /// <summary>
        /// The count is a 32-bit unsigned value, so it cannot report more than 4,294,967,295 bytes.
        /// Adding it into an int can overflow past 2,147,483,647.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_CorrectionDataReceivedUpdateProxy_getReceivedBytes")]
        public static extern uint CSharp_CorrectionDataReceivedUpdateProxy_getReceivedBytes(HandleRef jarg1);

        /// <summary>
        /// Frees the native object. It must run exactly once per owned pointer, since a second call
        /// on the same pointer is a double delete in native code, and never on a pointer that
        /// native code still owns.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_AdvancedBaseDataProxy")]
        public static extern void CSharp_delete_AdvancedBaseDataProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_AntennaHeightConfigurationProxy")]
        public static extern void CSharp_delete_AntennaHeightConfigurationProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_AntennaTypeVector")]
        public static extern void CSharp_delete_AntennaTypeVector(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_BluetoothDeviceListContainerProxy")]
        public static extern void CSharp_delete_BluetoothDeviceListContainerProxy(HandleRef jarg1);

        /// <summary>
        /// Deleting a device obtained from a container's getList while the container still holds it
        /// frees it twice.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_BluetoothDeviceProxy")]
        public static extern void CSharp_delete_BluetoothDeviceProxy(HandleRef jarg1);

        /// <summary>
        /// Deletes the vector; raw element pointers read from it earlier must not be used
        /// afterwards unless they were copied.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_BluetoothDeviceVector")]
        public static extern void CSharp_delete_BluetoothDeviceVector(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_CalibrationAgeInformationProxy")]
        public static extern void CSharp_delete_CalibrationAgeInformationProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_CoordinatesProxy")]
        public static extern void CSharp_delete_CoordinatesProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_CorrectionDataFormatVector")]
        public static extern void CSharp_delete_CorrectionDataFormatVector(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_CorrectionDataReceivedUpdateProxy")]
        public static extern void CSharp_delete_CorrectionDataReceivedUpdateProxy(HandleRef jarg1);

        /// <summary>
        /// Once per owned vector, like the other deletes.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_DoubleVectorGNSS")]
        public static extern void CSharp_delete_DoubleVectorGNSS(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ElectronicBubbleStateUpdateProxy")]
        public static extern void CSharp_delete_ElectronicBubbleStateUpdateProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_FileImportProgressProxy")]
        public static extern void CSharp_delete_FileImportProgressProxy(HandleRef jarg1);

        /// <summary>
        /// The HandleRef keeps the wrapper reachable until the delete returns, so a finalizer
        /// cannot start a second delete on the same object during the call.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_GNSSObservationContainerProxy")]
        public static extern void CSharp_delete_GNSSObservationContainerProxy(HandleRef jarg1);

        /// <summary>
        /// Must not be called for a pointer obtained by a getter that still belongs to its parent
        /// object.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IAntennaExternalProxy")]
        public static extern void CSharp_delete_IAntennaExternalProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IBrasatecAntennaProxy")]
        public static extern void CSharp_delete_IBrasatecAntennaProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IBrasatecDataLogSurveyProxy")]
        public static extern void CSharp_delete_IBrasatecDataLogSurveyProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IDatumRtcmParameters")]
        public static extern void CSharp_delete_IDatumRtcmParameters(HandleRef jarg1);

        /// <summary>
        /// Deleting a listener that is still registered leaves the native registry holding a
        /// dangling pointer, so removal must come first.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IDeleteFilesProgressListener")]
        public static extern void CSharp_delete_IDeleteFilesProgressListener(HandleRef jarg1);

        /// <summary>
        /// Remove the listener from its source before deleting it.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IDialInStatusListenerProxy")]
        public static extern void CSharp_delete_IDialInStatusListenerProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IDilutionOfPrecisionObservationProxy")]
        public static extern void CSharp_delete_IDilutionOfPrecisionObservationProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IFileImportProgressListenerProxy")]
        public static extern void CSharp_delete_IFileImportProgressListenerProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IGeoidUndulationObservationProxy")]
        public static extern void CSharp_delete_IGeoidUndulationObservationProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IGNSSTiltObservationProxy")]
        public static extern void CSharp_delete_IGNSSTiltObservationProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IGPSTimeObservationProxy")]
        public static extern void CSharp_delete_IGPSTimeObservationProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IGroundCoordinateObservationProxy")]
        public static extern void CSharp_delete_IGroundCoordinateObservationProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IGroundPrecisionObservationProxy")]
        public static extern void CSharp_delete_IGroundPrecisionObservationProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IHDSolutionTypeObservationProxy")]
        public static extern void CSharp_delete_IHDSolutionTypeObservationProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IIntegerSensorProperty")]
        public static extern void CSharp_delete_IIntegerSensorProperty(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ILinkErrorListenerProxy")]
        public static extern void CSharp_delete_ILinkErrorListenerProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ILinkParameterControllerInternetSettingsProxy")]
        public static extern void CSharp_delete_ILinkParameterControllerInternetSettingsProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ILinkParameterExternalRadioSettingsProxy")]
        public static extern void CSharp_delete_ILinkParameterExternalRadioSettingsProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ILinkParameterProxy")]
        public static extern void CSharp_delete_ILinkParameterProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ILinkParameterRadioSettingsProxy")]
        public static extern void CSharp_delete_ILinkParameterRadioSettingsProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ILinkParameterRTXSatelliteSettingsProxy")]
        public static extern void CSharp_delete_ILinkParameterRTXSatelliteSettingsProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ILinkParameterSBASSatelliteSettingsProxy")]
        public static extern void CSharp_delete_ILinkParameterSBASSatelliteSettingsProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ILogAntennaHeightParameterProxy")]
        public static extern void CSharp_delete_ILogAntennaHeightParameterProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ILogSessionStateProxy")]
        public static extern void CSharp_delete_ILogSessionStateProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ILogStartTimeParameterProxy")]
        public static extern void CSharp_delete_ILogStartTimeParameterProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ILogStartTimeProxy")]
        public static extern void CSharp_delete_ILogStartTimeProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ILogStateProxy")]
        public static extern void CSharp_delete_ILogStateProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ILogStaticEpochsProxy")]
        public static extern void CSharp_delete_ILogStaticEpochsProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ILogSurveyModeProxy")]
        public static extern void CSharp_delete_ILogSurveyModeProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ILogSurveyMotionStateProxy")]
        public static extern void CSharp_delete_ILogSurveyMotionStateProxy(HandleRef jarg1);

        /// <summary>
        /// A position listener still registered with a positioning service must be removed before
        /// this runs.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IPositionListenerProxy")]
        public static extern void CSharp_delete_IPositionListenerProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IPositionSigmaObservationProxy")]
        public static extern void CSharp_delete_IPositionSigmaObservationProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IPrecisionObservationProxy")]
        public static extern void CSharp_delete_IPrecisionObservationProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IRadioChannelProxy")]
        public static extern void CSharp_delete_IRadioChannelProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IRadioChannelVector")]
        public static extern void CSharp_delete_IRadioChannelVector(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IRadioConfigurationAirLinkSpeedProxy")]
        public static extern void CSharp_delete_IRadioConfigurationAirLinkSpeedProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IRadioConfigurationForwardErrorCorrectionProxy")]
        public static extern void CSharp_delete_IRadioConfigurationForwardErrorCorrectionProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IRadioConfigurationGnssProxy")]
        public static extern void CSharp_delete_IRadioConfigurationGnssProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IReceiverIdPropertyProxy")]
        public static extern void CSharp_delete_IReceiverIdPropertyProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IReferenceStationListenerProxy")]
        public static extern void CSharp_delete_IReferenceStationListenerProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IReferenceSystemObservationProxy")]
        public static extern void CSharp_delete_IReferenceSystemObservationProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IRMSObservationProxy")]
        public static extern void CSharp_delete_IRMSObservationProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IRTCMOnlineTransformationListenerProxy")]
        public static extern void CSharp_delete_IRTCMOnlineTransformationListenerProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ISatelliteProxy")]
        public static extern void CSharp_delete_ISatelliteProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ISatellitesObservationProxy")]
        public static extern void CSharp_delete_ISatellitesObservationProxy(HandleRef jarg1);

        /// <summary>
        /// Unregister first; the native side keeps only the raw pointer.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ISatelliteUpdateListenerProxy")]
        public static extern void CSharp_delete_ISatelliteUpdateListenerProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ISatelliteVector")]
        public static extern void CSharp_delete_ISatelliteVector(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IScheduledStaticSingleSurveyLogSessionProxy")]
        public static extern void CSharp_delete_IScheduledStaticSingleSurveyLogSessionProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ISolutionTypeObservationProxy")]
        public static extern void CSharp_delete_ISolutionTypeObservationProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ISurveyStateListenerProxy")]
        public static extern void CSharp_delete_ISurveyStateListenerProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ITiltPrecisionObservationProxy")]
        public static extern void CSharp_delete_ITiltPrecisionObservationProxy(HandleRef jarg1);

        /// <summary>
        /// Same order as the other listeners: remove, then delete.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ITiltValuesListenerProxy")]
        public static extern void CSharp_delete_ITiltValuesListenerProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IVCVObservationProxy")]
        public static extern void CSharp_delete_IVCVObservationProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IVelocityObservationProxy")]
        public static extern void CSharp_delete_IVelocityObservationProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IXFillRTXStateListenerProxy")]
        public static extern void CSharp_delete_IXFillRTXStateListenerProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IXFillStateListenerProxy")]
        public static extern void CSharp_delete_IXFillStateListenerProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_LinkParameterTypeVector")]
        public static extern void CSharp_delete_LinkParameterTypeVector(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_LogInfoContainerProxy")]
        public static extern void CSharp_delete_LogInfoContainerProxy(HandleRef jarg1);

        /// <summary>
        /// After the vector is deleted, element pointers taken from it are no longer valid.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_LogInfoContainerVector")]
        public static extern void CSharp_delete_LogInfoContainerVector(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_LogInfoUpdateProxy")]
        public static extern void CSharp_delete_LogInfoUpdateProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_LogInfoVector")]
        public static extern void CSharp_delete_LogInfoVector(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_LogParameterTypeVector")]
        public static extern void CSharp_delete_LogParameterTypeVector(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_LogSettingsProxy")]
        public static extern void CSharp_delete_LogSettingsProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_MountPointListProxy")]
        public static extern void CSharp_delete_MountPointListProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_NmeaDevicePortVector")]
        public static extern void CSharp_delete_NmeaDevicePortVector(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_NmeaOutputProxy")]
        public static extern void CSharp_delete_NmeaOutputProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_PositioningObservationUpdateProxy")]
        public static extern void CSharp_delete_PositioningObservationUpdateProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_PositioningParameterTypeVector")]
        public static extern void CSharp_delete_PositioningParameterTypeVector(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_PositioningRateVector")]
        public static extern void CSharp_delete_PositioningRateVector(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_PositioningSettingsProxy")]
        public static extern void CSharp_delete_PositioningSettingsProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_RadioProtocolTypeVector")]
        public static extern void CSharp_delete_RadioProtocolTypeVector(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_RadioSensitivityModeVector")]
        public static extern void CSharp_delete_RadioSensitivityModeVector(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ReceiverFileInfoProxy")]
        public static extern void CSharp_delete_ReceiverFileInfoProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ReceiverFileInfoVector")]
        public static extern void CSharp_delete_ReceiverFileInfoVector(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ReceiverFileListContainerProxy")]
        public static extern void CSharp_delete_ReceiverFileListContainerProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_RTXDataStreamVector")]
        public static extern void CSharp_delete_RTXDataStreamVector(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_RTXInitializationStateUpdateProxy")]
        public static extern void CSharp_delete_RTXInitializationStateUpdateProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_SatelliteContainerProxy")]
        public static extern void CSharp_delete_SatelliteContainerProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_SatelliteMaskParameterTypeVector")]
        public static extern void CSharp_delete_SatelliteMaskParameterTypeVector(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_SatelliteMaskProxy")]
        public static extern void CSharp_delete_SatelliteMaskProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_SatelliteTypeVector")]
        public static extern void CSharp_delete_SatelliteTypeVector(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_SatelliteUpdateProxy")]
        public static extern void CSharp_delete_SatelliteUpdateProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_SessionListContainerProxy")]
        public static extern void CSharp_delete_SessionListContainerProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_StringVectorGNSS")]
        public static extern void CSharp_delete_StringVectorGNSS(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_SurveyLogConfigurationProxy")]
        public static extern void CSharp_delete_SurveyLogConfigurationProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_SurveyLogSessionTypeVector")]
        public static extern void CSharp_delete_SurveyLogSessionTypeVector(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_SurveySettingsProxy")]
        public static extern void CSharp_delete_SurveySettingsProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_SurveyStateUpdateProxy")]
        public static extern void CSharp_delete_SurveyStateUpdateProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_TectonicPlateInfoProxy")]
        public static extern void CSharp_delete_TectonicPlateInfoProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_TectonicPlateInfoVector")]
        public static extern void CSharp_delete_TectonicPlateInfoVector(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_TiltValuesProxy")]
        public static extern void CSharp_delete_TiltValuesProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_TiltValuesUpdateProxy")]
        public static extern void CSharp_delete_TiltValuesUpdateProxy(HandleRef jarg1);

        /// <summary>
        /// Elements are copied out as doubles, so reading one never aliases native memory.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_DoubleVectorGNSS_getitem")]
        public static extern double CSharp_DoubleVectorGNSS_getitem(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_DoubleVectorGNSS_size")]
        public static extern uint CSharp_DoubleVectorGNSS_size(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ElectronicBubbleStateUpdateProxy_getElectronicBubbleState")]
        public static extern int CSharp_ElectronicBubbleStateUpdateProxy_getElectronicBubbleState(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_FileImportProgressProxy_getProgress")]
        public static extern int CSharp_FileImportProgressProxy_getProgress(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_FileImportProgressProxy_setProgress")]
        public static extern void CSharp_FileImportProgressProxy_setProgress(HandleRef jarg1, int jarg2);

        /// <summary>
        /// Returns a raw pointer to the observations; nothing here records who owns it.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_GNSSObservationContainerProxy_getObservations")]
        public static extern IntPtr CSharp_GNSSObservationContainerProxy_getObservations(HandleRef jarg1);

        /// <summary>
        /// A getter returning IntPtr can give IntPtr.Zero, and this declaration does not check for
        /// it.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IAntennaExternalProxy_getAntennaExternal")]
        public static extern IntPtr CSharp_IAntennaExternalProxy_getAntennaExternal(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IAntennaExternalProxy_setID")]
        public static extern void CSharp_IAntennaExternalProxy_setID(HandleRef jarg1, int jarg2);

        /// <summary>
        /// The string argument is copied to a temporary ANSI buffer that is freed as soon as the
        /// call returns. The native setter must therefore copy the text and not keep the pointer. A
        /// null string arrives as a null pointer.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IAntennaExternalProxy_setSerialNumber")]
        public static extern void CSharp_IAntennaExternalProxy_setSerialNumber(HandleRef jarg1, string jarg2);

        /// <summary>
        /// Takes a raw IntPtr rather than a HandleRef because it runs while a derived wrapper is
        /// being built, before any HandleRef for it exists. The base pointer it returns can differ
        /// from the input when the native class has more than one base, so the derived pointer must
        /// not be reused as the base one.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IAntennaExternalProxy_SWIGUpcast")]
        public static extern IntPtr CSharp_IAntennaExternalProxy_SWIGUpcast(IntPtr jarg1);

        /// <summary>
        /// The int argument is an antenna type value passed through unchecked.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecAntennaProxy_getAntenna")]
        public static extern IntPtr CSharp_IBrasatecAntennaProxy_getAntenna(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecAntennaProxy_getBrasatecAntenna")]
        public static extern IntPtr CSharp_IBrasatecAntennaProxy_getBrasatecAntenna(HandleRef jarg1);

        /// <summary>
        /// bool is marshalled by default as a 4-byte Win32 BOOL, so the native export must return a
        /// 32-bit value in which any nonzero value means true. A 1-byte native bool would leave the
        /// upper three bytes undefined.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecAntennaProxy_isSupported")]
        public static extern bool CSharp_IBrasatecAntennaProxy_isSupported(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecAntennaProxy_listSupportedAntennaTypes")]
        public static extern IntPtr CSharp_IBrasatecAntennaProxy_listSupportedAntennaTypes(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecAntennaProxy_setAntenna")]
        public static extern void CSharp_IBrasatecAntennaProxy_setAntenna(HandleRef jarg1, HandleRef jarg2);

        /// <summary>
        /// The returned pointer is the base-class view of the same native object; deleting through
        /// both the derived and the base wrapper would free one object twice.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecAntennaProxy_SWIGUpcast")]
        public static extern IntPtr CSharp_IBrasatecAntennaProxy_SWIGUpcast(IntPtr jarg1);

        /// <summary>
        /// Creates a parameter for the given type; the int is not range-checked at the boundary.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecDataLogSurveyProxy_createLogParameter")]
        public static extern IntPtr CSharp_IBrasatecDataLogSurveyProxy_createLogParameter(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecDataLogSurveyProxy_endSurvey")]
        public static extern void CSharp_IBrasatecDataLogSurveyProxy_endSurvey(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecDataLogSurveyProxy_getBrasatecDataLogSurvey")]
        public static extern IntPtr CSharp_IBrasatecDataLogSurveyProxy_getBrasatecDataLogSurvey(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecDataLogSurveyProxy_getCurrentLogSettings")]
        public static extern IntPtr CSharp_IBrasatecDataLogSurveyProxy_getCurrentLogSettings(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecDataLogSurveyProxy_getCurrentSurveyMotionState")]
        public static extern int CSharp_IBrasatecDataLogSurveyProxy_getCurrentSurveyMotionState(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecDataLogSurveyProxy_getLogInterval")]
        public static extern double CSharp_IBrasatecDataLogSurveyProxy_getLogInterval(HandleRef jarg1);

        /// <summary>
        /// May return IntPtr.Zero when there is no running session; the declaration performs no
        /// check.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecDataLogSurveyProxy_getRunningSurveyLogSession")]
        public static extern IntPtr CSharp_IBrasatecDataLogSurveyProxy_getRunningSurveyLogSession(HandleRef jarg1);

        /// <summary>
        /// Read as a 4-byte BOOL; any nonzero native value counts as true.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecDataLogSurveyProxy_isLoggingActive")]
        public static extern bool CSharp_IBrasatecDataLogSurveyProxy_isLoggingActive(HandleRef jarg1);

        /// <summary>
        /// Overloads of one native method get separate exports with numbered suffixes because C
        /// exports cannot be overloaded. Here _0 takes one enum argument and _1 takes two; the
        /// suffix in EntryPoint, not the argument list, picks the export.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecDataLogSurveyProxy_isSupported__SWIG_0")]
        public static extern bool CSharp_IBrasatecDataLogSurveyProxy_isSupported__SWIG_0(HandleRef jarg1, int jarg2);

        /// <summary>
        /// Both int arguments are enum values crossing as plain 32-bit integers. Their order is
        /// positional, and swapping them would compile and query a different combination.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecDataLogSurveyProxy_isSupported__SWIG_1")]
        public static extern bool CSharp_IBrasatecDataLogSurveyProxy_isSupported__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecDataLogSurveyProxy_listSupportedSessionTypes")]
        public static extern IntPtr CSharp_IBrasatecDataLogSurveyProxy_listSupportedSessionTypes(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecDataLogSurveyProxy_listSupportedSurveyLogParameters")]
        public static extern IntPtr CSharp_IBrasatecDataLogSurveyProxy_listSupportedSurveyLogParameters(HandleRef jarg1, int jarg2);

        /// <summary>
        /// The log configuration is borrowed only during the call, and the returned pointer carries
        /// no ownership information.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecDataLogSurveyProxy_startSurvey")]
        public static extern IntPtr CSharp_IBrasatecDataLogSurveyProxy_startSurvey(HandleRef jarg1, HandleRef jarg2);

        /// <summary>
        /// Returns the address of the base subobject, which may sit at an offset from the derived
        /// object. Only the returned value is valid for base-class calls.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecDataLogSurveyProxy_SWIGUpcast")]
        public static extern IntPtr CSharp_IBrasatecDataLogSurveyProxy_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDatumRtcmParameters_getComputationIndicator")]
        public static extern int CSharp_IDatumRtcmParameters_getComputationIndicator(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDatumRtcmParameters_getDX")]
        public static extern double CSharp_IDatumRtcmParameters_getDX(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDatumRtcmParameters_getDY")]
        public static extern double CSharp_IDatumRtcmParameters_getDY(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDatumRtcmParameters_getDZ")]
        public static extern double CSharp_IDatumRtcmParameters_getDZ(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDatumRtcmParameters_getHeightIndicator")]
        public static extern int CSharp_IDatumRtcmParameters_getHeightIndicator(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDatumRtcmParameters_getHorz7PQualityIndicator")]
        public static extern int CSharp_IDatumRtcmParameters_getHorz7PQualityIndicator(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDatumRtcmParameters_getInvolvedTransformationMessages")]
        public static extern int CSharp_IDatumRtcmParameters_getInvolvedTransformationMessages(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDatumRtcmParameters_getMessageNumber")]
        public static extern int CSharp_IDatumRtcmParameters_getMessageNumber(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDatumRtcmParameters_getMoloBadekasX")]
        public static extern double CSharp_IDatumRtcmParameters_getMoloBadekasX(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDatumRtcmParameters_getMoloBadekasY")]
        public static extern double CSharp_IDatumRtcmParameters_getMoloBadekasY(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDatumRtcmParameters_getMoloBadekasZ")]
        public static extern double CSharp_IDatumRtcmParameters_getMoloBadekasZ(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDatumRtcmParameters_getPlateNumber")]
        public static extern int CSharp_IDatumRtcmParameters_getPlateNumber(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDatumRtcmParameters_getRX")]
        public static extern double CSharp_IDatumRtcmParameters_getRX(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDatumRtcmParameters_getRY")]
        public static extern double CSharp_IDatumRtcmParameters_getRY(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDatumRtcmParameters_getRZ")]
        public static extern double CSharp_IDatumRtcmParameters_getRZ(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDatumRtcmParameters_getSF")]
        public static extern double CSharp_IDatumRtcmParameters_getSF(HandleRef jarg1);

        /// <summary>
        /// Copied out as a new managed string on every call, so repeated reads allocate each time
        /// and never alias native memory.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDatumRtcmParameters_getSourceKey")]
        public static extern string CSharp_IDatumRtcmParameters_getSourceKey(HandleRef jarg1);

        /// <summary>
        /// ANSI decoding applies, as for the other string getters in this class.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDatumRtcmParameters_getSourceName")]
        public static extern string CSharp_IDatumRtcmParameters_getSourceName(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDatumRtcmParameters_getSourceNameCounter")]
        public static extern int CSharp_IDatumRtcmParameters_getSourceNameCounter(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDatumRtcmParameters_getSourceSemiMajorAxis")]
        public static extern double CSharp_IDatumRtcmParameters_getSourceSemiMajorAxis(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDatumRtcmParameters_getSourceSemiMinorAxis")]
        public static extern double CSharp_IDatumRtcmParameters_getSourceSemiMinorAxis(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDatumRtcmParameters_getSystemIDNumber")]
        public static extern int CSharp_IDatumRtcmParameters_getSystemIDNumber(HandleRef jarg1);

        /// <summary>
        /// The key is copied into a managed string, and the native buffer is released by the
        /// marshaller right after the copy.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDatumRtcmParameters_getTargetKey")]
        public static extern string CSharp_IDatumRtcmParameters_getTargetKey(HandleRef jarg1);

        /// <summary>
        /// A null pointer from the native getter arrives as null; nothing here turns it into an
        /// empty string.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDatumRtcmParameters_getTargetName")]
        public static extern string CSharp_IDatumRtcmParameters_getTargetName(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDatumRtcmParameters_getTargetNameCounter")]
        public static extern int CSharp_IDatumRtcmParameters_getTargetNameCounter(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDatumRtcmParameters_getTargetSemiMajorAxis")]
        public static extern double CSharp_IDatumRtcmParameters_getTargetSemiMajorAxis(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDatumRtcmParameters_getTargetSemiMinorAxis")]
        public static extern double CSharp_IDatumRtcmParameters_getTargetSemiMinorAxis(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDatumRtcmParameters_getValidAreaLatExtents")]
        public static extern double CSharp_IDatumRtcmParameters_getValidAreaLatExtents(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDatumRtcmParameters_getValidAreaLatOrigin")]
        public static extern double CSharp_IDatumRtcmParameters_getValidAreaLatOrigin(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDatumRtcmParameters_getValidAreaLongExtents")]
        public static extern double CSharp_IDatumRtcmParameters_getValidAreaLongExtents(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDatumRtcmParameters_getValidAreaLongOrigin")]
        public static extern double CSharp_IDatumRtcmParameters_getValidAreaLongOrigin(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDatumRtcmParameters_getVert7PQualityIndicator")]
        public static extern int CSharp_IDatumRtcmParameters_getVert7PQualityIndicator(HandleRef jarg1);

        /// <summary>
        /// The delegate is turned into a native function pointer that stays valid only while the
        /// delegate object is reachable. It must be kept in a field for as long as the native
        /// listener can call back. A delegate held only by a local variable can be collected, and
        /// the next callback then jumps into freed code.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDeleteFilesProgressListener_director_connect")]
        public static extern void CSharp_IDeleteFilesProgressListener_director_connect(HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.IDeleteFilesProgressListenerProxy.SwigDelegateIDeleteFilesProgressListenerProxy_0 jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDeleteFilesProgressListener_onDeleteProgressUpdate")]
        public static extern void CSharp_IDeleteFilesProgressListener_onDeleteProgressUpdate(HandleRef jarg1, HandleRef jarg2);

        /// <summary>
        /// The function pointer is created when this call runs, so assigning a new delegate to a
        /// managed field later does not change what native code invokes unless director_connect is
        /// called again. The delegate must outlive every callback.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDialInStatusListenerProxy_director_connect")]
        public static extern void CSharp_IDialInStatusListenerProxy_director_connect(HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.IDialInStatusListenerProxy.SwigDelegateIDialInStatusListenerProxy_0 jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDialInStatusListenerProxy_onDialInStatusChanged")]
        public static extern void CSharp_IDialInStatusListenerProxy_onDialInStatusChanged(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDilutionOfPrecisionObservationProxy_getHDOP")]
        public static extern double CSharp_IDilutionOfPrecisionObservationProxy_getHDOP(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDilutionOfPrecisionObservationProxy_getPDOP")]
        public static extern double CSharp_IDilutionOfPrecisionObservationProxy_getPDOP(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDilutionOfPrecisionObservationProxy_getVDOP")]
        public static extern double CSharp_IDilutionOfPrecisionObservationProxy_getVDOP(HandleRef jarg1);

        /// <summary>
        /// Unlike the plain SWIGUpcast exports, this one converts a smart-pointer holder of the
        /// derived type into a holder of the base type. The result must be used only by a wrapper
        /// that expects a smart-pointer handle, not by one that expects a plain object pointer.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDilutionOfPrecisionObservationProxy_SWIGSmartPtrUpcast")]
        public static extern IntPtr CSharp_IDilutionOfPrecisionObservationProxy_SWIGSmartPtrUpcast(IntPtr jarg1);

        /// <summary>
        /// An exception thrown inside the delegate does not travel back through the native frames
        /// in any defined way and can end the process. The managed callback has to catch everything
        /// itself before returning.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IFileImportProgressListenerProxy_director_connect")]
        public static extern void CSharp_IFileImportProgressListenerProxy_director_connect(HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.IFileImportProgressListenerProxy.ProgressUpdateCallback jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IFileImportProgressListenerProxy_onFileImportProgressUpdate")]
        public static extern void CSharp_IFileImportProgressListenerProxy_onFileImportProgressUpdate(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IGeoidUndulationObservationProxy_getDeviation")]
        public static extern double CSharp_IGeoidUndulationObservationProxy_getDeviation(HandleRef jarg1);

        /// <summary>
        /// Takes and returns raw pointers, so the garbage collector is not involved and nothing
        /// keeps the source wrapper alive during the call.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IGeoidUndulationObservationProxy_SWIGUpcast")]
        public static extern IntPtr CSharp_IGeoidUndulationObservationProxy_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IGNSSTiltObservationProxy_getPitch")]
        public static extern double CSharp_IGNSSTiltObservationProxy_getPitch(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IGNSSTiltObservationProxy_getRoll")]
        public static extern double CSharp_IGNSSTiltObservationProxy_getRoll(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IGNSSTiltObservationProxy_getYaw")]
        public static extern double CSharp_IGNSSTiltObservationProxy_getYaw(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IGNSSTiltObservationProxy_SWIGUpcast")]
        public static extern IntPtr CSharp_IGNSSTiltObservationProxy_SWIGUpcast(IntPtr jarg1);

        /// <summary>
        /// The GPS time is a double, while the UTC offset below is an int, so the two are combined
        /// only after conversion.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IGPSTimeObservationProxy_getGPSTime")]
        public static extern double CSharp_IGPSTimeObservationProxy_getGPSTime(HandleRef jarg1);

        /// <summary>
        /// A signed int; a negative offset is representable.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IGPSTimeObservationProxy_getGPSUTCOffset")]
        public static extern int CSharp_IGPSTimeObservationProxy_getGPSUTCOffset(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IGPSTimeObservationProxy_SWIGUpcast")]
        public static extern IntPtr CSharp_IGPSTimeObservationProxy_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IGroundCoordinateObservationProxy_SWIGUpcast")]
        public static extern IntPtr CSharp_IGroundCoordinateObservationProxy_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IGroundPrecisionObservationProxy_SWIGUpcast")]
        public static extern IntPtr CSharp_IGroundPrecisionObservationProxy_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IHDSolutionTypeObservationProxy_getHDSolutionType")]
        public static extern int CSharp_IHDSolutionTypeObservationProxy_getHDSolutionType(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IHDSolutionTypeObservationProxy_SWIGUpcast")]
        public static extern IntPtr CSharp_IHDSolutionTypeObservationProxy_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IIntegerSensorProperty_SWIGUpcast")]
        public static extern IntPtr CSharp_IIntegerSensorProperty_SWIGUpcast(IntPtr jarg1);

        /// <summary>
        /// The delegate type must match the native callback's parameters and calling convention
        /// exactly. The compiler cannot check this, and a mismatch corrupts the stack on the first
        /// callback rather than at connect time.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILinkErrorListenerProxy_director_connect")]
        public static extern void CSharp_ILinkErrorListenerProxy_director_connect(HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.ILinkErrorListenerProxy.NativeCallbackDelegate jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILinkErrorListenerProxy_onConnectionLost")]
        public static extern void CSharp_ILinkErrorListenerProxy_onConnectionLost(HandleRef jarg1);

        /// <summary>
        /// The listener's HandleRef keeps it alive only during the add call. The managed listener
        /// and its delegate must stay referenced until removeLinkErrorListener has run.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILinkParameterControllerInternetSettingsProxy_addLinkErrorListener")]
        public static extern void CSharp_ILinkParameterControllerInternetSettingsProxy_addLinkErrorListener(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILinkParameterControllerInternetSettingsProxy_getCommunicator")]
        public static extern IntPtr CSharp_ILinkParameterControllerInternetSettingsProxy_getCommunicator(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILinkParameterControllerInternetSettingsProxy_reconnectLink")]
        public static extern void CSharp_ILinkParameterControllerInternetSettingsProxy_reconnectLink(HandleRef jarg1);

        /// <summary>
        /// Removal must be given the same native listener that was added; a different wrapper
        /// around a different object removes nothing.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILinkParameterControllerInternetSettingsProxy_removeLinkErrorListener")]
        public static extern void CSharp_ILinkParameterControllerInternetSettingsProxy_removeLinkErrorListener(HandleRef jarg1, HandleRef jarg2);

        /// <summary>
        /// The communicator is passed by HandleRef, which protects it only while this call runs.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILinkParameterControllerInternetSettingsProxy_setCommunicator")]
        public static extern void CSharp_ILinkParameterControllerInternetSettingsProxy_setCommunicator(HandleRef jarg1, HandleRef jarg2);

        /// <summary>
        /// The upcast pointer has to be used for calls declared on the base type; passing the
        /// unconverted derived pointer there would address the wrong subobject when the bases are
        /// not laid out at offset zero.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILinkParameterControllerInternetSettingsProxy_SWIGUpcast")]
        public static extern IntPtr CSharp_ILinkParameterControllerInternetSettingsProxy_SWIGUpcast(IntPtr jarg1);

        /// <summary>
        /// Serial settings cross as plain ints, and no check is made against standard values.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILinkParameterExternalRadioSettingsProxy_getBaudRate")]
        public static extern int CSharp_ILinkParameterExternalRadioSettingsProxy_getBaudRate(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILinkParameterExternalRadioSettingsProxy_getDataBits")]
        public static extern int CSharp_ILinkParameterExternalRadioSettingsProxy_getDataBits(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILinkParameterExternalRadioSettingsProxy_getParity")]
        public static extern int CSharp_ILinkParameterExternalRadioSettingsProxy_getParity(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILinkParameterExternalRadioSettingsProxy_getPort")]
        public static extern int CSharp_ILinkParameterExternalRadioSettingsProxy_getPort(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILinkParameterExternalRadioSettingsProxy_getStopBits")]
        public static extern int CSharp_ILinkParameterExternalRadioSettingsProxy_getStopBits(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILinkParameterExternalRadioSettingsProxy_setBaudRate")]
        public static extern void CSharp_ILinkParameterExternalRadioSettingsProxy_setBaudRate(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILinkParameterExternalRadioSettingsProxy_setDataBits")]
        public static extern void CSharp_ILinkParameterExternalRadioSettingsProxy_setDataBits(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILinkParameterExternalRadioSettingsProxy_setParity")]
        public static extern void CSharp_ILinkParameterExternalRadioSettingsProxy_setParity(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILinkParameterExternalRadioSettingsProxy_setPort")]
        public static extern void CSharp_ILinkParameterExternalRadioSettingsProxy_setPort(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILinkParameterExternalRadioSettingsProxy_setStopBits")]
        public static extern void CSharp_ILinkParameterExternalRadioSettingsProxy_setStopBits(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILinkParameterExternalRadioSettingsProxy_SWIGUpcast")]
        public static extern IntPtr CSharp_ILinkParameterExternalRadioSettingsProxy_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILinkParameterProxy_getLinkParameterControllerInternetSettings")]
        public static extern IntPtr CSharp_ILinkParameterProxy_getLinkParameterControllerInternetSettings(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILinkParameterProxy_getLinkParameterExternalRadioSettings")]
        public static extern IntPtr CSharp_ILinkParameterProxy_getLinkParameterExternalRadioSettings(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILinkParameterProxy_getLinkParameterInternalBluetoothSettings")]
        public static extern IntPtr CSharp_ILinkParameterProxy_getLinkParameterInternalBluetoothSettings(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILinkParameterProxy_getLinkParameterInternalInternetSettings")]
        public static extern IntPtr CSharp_ILinkParameterProxy_getLinkParameterInternalInternetSettings(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILinkParameterProxy_getLinkParameterInternalModemSettings")]
        public static extern IntPtr CSharp_ILinkParameterProxy_getLinkParameterInternalModemSettings(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILinkParameterProxy_getLinkParameterInternalRadioSettings")]
        public static extern IntPtr CSharp_ILinkParameterProxy_getLinkParameterInternalRadioSettings(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILinkParameterProxy_getLinkParameterRTXSatelliteSettings")]
        public static extern IntPtr CSharp_ILinkParameterProxy_getLinkParameterRTXSatelliteSettings(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILinkParameterProxy_getLinkParameterSBASSatelliteSettings")]
        public static extern IntPtr CSharp_ILinkParameterProxy_getLinkParameterSBASSatelliteSettings(HandleRef jarg1);

        /// <summary>
        /// The link type is a raw int; a native value not defined in the managed enum still casts
        /// without error.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILinkParameterProxy_getType")]
        public static extern int CSharp_ILinkParameterProxy_getType(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILinkParameterRadioSettingsProxy_SWIGUpcast")]
        public static extern IntPtr CSharp_ILinkParameterRadioSettingsProxy_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILinkParameterRTXSatelliteSettingsProxy_SWIGUpcast")]
        public static extern IntPtr CSharp_ILinkParameterRTXSatelliteSettingsProxy_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILinkParameterSBASSatelliteSettingsProxy_SWIGUpcast")]
        public static extern IntPtr CSharp_ILinkParameterSBASSatelliteSettingsProxy_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogAntennaHeightParameterProxy_getHeightConfiguration")]
        public static extern IntPtr CSharp_ILogAntennaHeightParameterProxy_getHeightConfiguration(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogAntennaHeightParameterProxy_setHeightConfiguration")]
        public static extern void CSharp_ILogAntennaHeightParameterProxy_setHeightConfiguration(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogAntennaHeightParameterProxy_SWIGUpcast")]
        public static extern IntPtr CSharp_ILogAntennaHeightParameterProxy_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogSessionStateProxy_getSessionState")]
        public static extern int CSharp_ILogSessionStateProxy_getSessionState(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogSessionStateProxy_SWIGUpcast")]
        public static extern IntPtr CSharp_ILogSessionStateProxy_SWIGUpcast(IntPtr jarg1);

        /// <summary>
        /// 64-bit signed on both sides; a 32-bit native return would leave the upper half
        /// undefined.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogStartTimeParameterProxy_getStartTime")]
        public static extern long CSharp_ILogStartTimeParameterProxy_getStartTime(HandleRef jarg1);

        /// <summary>
        /// The long parameter occupies 64 bits, so a 32-bit native parameter would shift every
        /// argument after it on 32-bit stack layouts.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogStartTimeParameterProxy_setStartTime")]
        public static extern void CSharp_ILogStartTimeParameterProxy_setStartTime(HandleRef jarg1, long jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogStartTimeParameterProxy_SWIGUpcast")]
        public static extern IntPtr CSharp_ILogStartTimeParameterProxy_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogStartTimeProxy_getStartTime")]
        public static extern long CSharp_ILogStartTimeProxy_getStartTime(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogStartTimeProxy_SWIGUpcast")]
        public static extern IntPtr CSharp_ILogStartTimeProxy_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogStateProxy_getLogActivityState")]
        public static extern int CSharp_ILogStateProxy_getLogActivityState(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogStateProxy_SWIGUpcast")]
        public static extern IntPtr CSharp_ILogStateProxy_SWIGUpcast(IntPtr jarg1);

        /// <summary>
        /// The epoch count is unsigned 32-bit; assigning it to an int overflows above
        /// 2,147,483,647.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogStaticEpochsProxy_getEpochs")]
        public static extern uint CSharp_ILogStaticEpochsProxy_getEpochs(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogStaticEpochsProxy_SWIGUpcast")]
        public static extern IntPtr CSharp_ILogStaticEpochsProxy_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogSurveyModeProxy_getSurveyMode")]
        public static extern int CSharp_ILogSurveyModeProxy_getSurveyMode(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogSurveyModeProxy_SWIGUpcast")]
        public static extern IntPtr CSharp_ILogSurveyModeProxy_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogSurveyMotionStateProxy_getSurveyMotionState")]
        public static extern int CSharp_ILogSurveyMotionStateProxy_getSurveyMotionState(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogSurveyMotionStateProxy_SWIGUpcast")]
        public static extern IntPtr CSharp_ILogSurveyMotionStateProxy_SWIGUpcast(IntPtr jarg1);

        /// <summary>
        /// Keeping the listener wrapper alive is not enough on its own; it is the delegate passed
        /// here whose reachability keeps the native function pointer valid. Whatever holds the
        /// listener must hold this delegate too.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IPositionListenerProxy_director_connect")]
        public static extern void CSharp_IPositionListenerProxy_director_connect(HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.IPositionListenerProxy.SwigDelegateIPositionListenerProxy_0 jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IPositionListenerProxy_onPositionUpdate")]
        public static extern void CSharp_IPositionListenerProxy_onPositionUpdate(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IPositionSigmaObservationProxy_getCovarianceNE")]
        public static extern double CSharp_IPositionSigmaObservationProxy_getCovarianceNE(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IPositionSigmaObservationProxy_getOrientation")]
        public static extern double CSharp_IPositionSigmaObservationProxy_getOrientation(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IPositionSigmaObservationProxy_getSemiMajorAxis")]
        public static extern double CSharp_IPositionSigmaObservationProxy_getSemiMajorAxis(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IPositionSigmaObservationProxy_getSemiMinorAxis")]
        public static extern double CSharp_IPositionSigmaObservationProxy_getSemiMinorAxis(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IPositionSigmaObservationProxy_getSigmaEast")]
        public static extern double CSharp_IPositionSigmaObservationProxy_getSigmaEast(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IPositionSigmaObservationProxy_getSigmaHeight")]
        public static extern double CSharp_IPositionSigmaObservationProxy_getSigmaHeight(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IPositionSigmaObservationProxy_getSigmaNorth")]
        public static extern double CSharp_IPositionSigmaObservationProxy_getSigmaNorth(HandleRef jarg1);

        /// <summary>
        /// Converts between smart-pointer holders rather than plain object pointers, the same kind
        /// of conversion as the other SWIGSmartPtrUpcast exports.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IPositionSigmaObservationProxy_SWIGSmartPtrUpcast")]
        public static extern IntPtr CSharp_IPositionSigmaObservationProxy_SWIGSmartPtrUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IPrecisionObservationProxy_getHorizontalPrecision")]
        public static extern double CSharp_IPrecisionObservationProxy_getHorizontalPrecision(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IPrecisionObservationProxy_getVerticalPrecision")]
        public static extern double CSharp_IPrecisionObservationProxy_getVerticalPrecision(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IPrecisionObservationProxy_SWIGSmartPtrUpcast")]
        public static extern IntPtr CSharp_IPrecisionObservationProxy_SWIGSmartPtrUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRadioChannelProxy_getFrequency")]
        public static extern double CSharp_IRadioChannelProxy_getFrequency(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRadioChannelProxy_getId")]
        public static extern int CSharp_IRadioChannelProxy_getId(HandleRef jarg1);

        /// <summary>
        /// Returned as a 4-byte BOOL, like every bool in this class.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRadioChannelProxy_getInUse")]
        public static extern bool CSharp_IRadioChannelProxy_getInUse(HandleRef jarg1);

        /// <summary>
        /// The managed bool is widened to a 4-byte BOOL, so false is 0 and true is 1 on the native
        /// side.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRadioChannelProxy_setInUse")]
        public static extern void CSharp_IRadioChannelProxy_setInUse(HandleRef jarg1, bool jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRadioChannelVector_getitem")]
        public static extern IntPtr CSharp_IRadioChannelVector_getitem(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRadioChannelVector_size")]
        public static extern uint CSharp_IRadioChannelVector_size(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRadioConfigurationAirLinkSpeedProxy_getSpeed")]
        public static extern int CSharp_IRadioConfigurationAirLinkSpeedProxy_getSpeed(HandleRef jarg1);

        /// <summary>
        /// Any nonzero native result counts as true.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRadioConfigurationAirLinkSpeedProxy_isSpeedRateSupported")]
        public static extern bool CSharp_IRadioConfigurationAirLinkSpeedProxy_isSpeedRateSupported(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRadioConfigurationAirLinkSpeedProxy_listSupportedSpeedRates")]
        public static extern IntPtr CSharp_IRadioConfigurationAirLinkSpeedProxy_listSupportedSpeedRates(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRadioConfigurationAirLinkSpeedProxy_setSpeed")]
        public static extern void CSharp_IRadioConfigurationAirLinkSpeedProxy_setSpeed(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRadioConfigurationAirLinkSpeedProxy_SWIGUpcast")]
        public static extern IntPtr CSharp_IRadioConfigurationAirLinkSpeedProxy_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRadioConfigurationForwardErrorCorrectionProxy_getErrorCorrectionOn")]
        public static extern bool CSharp_IRadioConfigurationForwardErrorCorrectionProxy_getErrorCorrectionOn(HandleRef jarg1);

        /// <summary>
        /// The flag crosses as a 4-byte BOOL, not a single byte.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRadioConfigurationForwardErrorCorrectionProxy_setErrorCorrectionOn")]
        public static extern void CSharp_IRadioConfigurationForwardErrorCorrectionProxy_setErrorCorrectionOn(HandleRef jarg1, bool jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRadioConfigurationForwardErrorCorrectionProxy_SWIGUpcast")]
        public static extern IntPtr CSharp_IRadioConfigurationForwardErrorCorrectionProxy_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRadioConfigurationGnssProxy_getAirLinkSpeed")]
        public static extern IntPtr CSharp_IRadioConfigurationGnssProxy_getAirLinkSpeed(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRadioConfigurationGnssProxy_getForwardErrorCorrection")]
        public static extern IntPtr CSharp_IRadioConfigurationGnssProxy_getForwardErrorCorrection(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRadioConfigurationGnssProxy_getOutputPower")]
        public static extern IntPtr CSharp_IRadioConfigurationGnssProxy_getOutputPower(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRadioConfigurationGnssProxy_getRadioProtocol")]
        public static extern int CSharp_IRadioConfigurationGnssProxy_getRadioProtocol(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRadioConfigurationGnssProxy_getSatel")]
        public static extern IntPtr CSharp_IRadioConfigurationGnssProxy_getSatel(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRadioConfigurationGnssProxy_getScrambler")]
        public static extern IntPtr CSharp_IRadioConfigurationGnssProxy_getScrambler(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRadioConfigurationGnssProxy_getSensitivity")]
        public static extern IntPtr CSharp_IRadioConfigurationGnssProxy_getSensitivity(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRadioConfigurationGnssProxy_getTransparent")]
        public static extern IntPtr CSharp_IRadioConfigurationGnssProxy_getTransparent(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRadioConfigurationGnssProxy_getTransparentFST")]
        public static extern IntPtr CSharp_IRadioConfigurationGnssProxy_getTransparentFST(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRadioConfigurationGnssProxy_getTrimMark2")]
        public static extern IntPtr CSharp_IRadioConfigurationGnssProxy_getTrimMark2(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRadioConfigurationGnssProxy_getTrimMark3")]
        public static extern IntPtr CSharp_IRadioConfigurationGnssProxy_getTrimMark3(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRadioConfigurationGnssProxy_getTrimTalk450s")]
        public static extern IntPtr CSharp_IRadioConfigurationGnssProxy_getTrimTalk450s(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRadioConfigurationGnssProxy_getTT450s_hw")]
        public static extern IntPtr CSharp_IRadioConfigurationGnssProxy_getTT450s_hw(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IReceiverIdPropertyProxy_getReceiverIdProperty")]
        public static extern IntPtr CSharp_IReceiverIdPropertyProxy_getReceiverIdProperty(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IReceiverIdPropertyProxy_SWIGUpcast")]
        public static extern IntPtr CSharp_IReceiverIdPropertyProxy_SWIGUpcast(IntPtr jarg1);

        /// <summary>
        /// The HandleRef in the first argument keeps the listener wrapper alive only for the
        /// duration of this call. After it returns, only the managed references held elsewhere
        /// protect both the wrapper and the delegate.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IReferenceStationListenerProxy_director_connect")]
        public static extern void CSharp_IReferenceStationListenerProxy_director_connect(HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.IReferenceStationListenerProxy.SwigDelegateIReferenceStationListenerProxy_0 jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IReferenceStationListenerProxy_onRefereceStationUpdate")]
        public static extern void CSharp_IReferenceStationListenerProxy_onRefereceStationUpdate(HandleRef jarg1, HandleRef jarg2);

        /// <summary>
        /// The epoch here is a double, while IEpochObservationProxy_getEpoch returns an int, so the
        /// two are not interchangeable without conversion.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IReferenceSystemObservationProxy_getEpoch")]
        public static extern double CSharp_IReferenceSystemObservationProxy_getEpoch(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IReferenceSystemObservationProxy_getReferenceFrame")]
        public static extern int CSharp_IReferenceSystemObservationProxy_getReferenceFrame(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IReferenceSystemObservationProxy_getTectonicPlate")]
        public static extern int CSharp_IReferenceSystemObservationProxy_getTectonicPlate(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IReferenceSystemObservationProxy_SWIGUpcast")]
        public static extern IntPtr CSharp_IReferenceSystemObservationProxy_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRMSObservationProxy_getRMS")]
        public static extern double CSharp_IRMSObservationProxy_getRMS(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRMSObservationProxy_SWIGUpcast")]
        public static extern IntPtr CSharp_IRMSObservationProxy_SWIGUpcast(IntPtr jarg1);

        /// <summary>
        /// Two delegates connect in one call: the parameters callback first and the grid residuals
        /// callback second. Both have the same delegate shape on the native side, so swapping the
        /// arguments would compile and send each native event to the other handler. Both delegates
        /// need the same lifetime care.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRTCMOnlineTransformationListenerProxy_director_connect")]
        public static extern void CSharp_IRTCMOnlineTransformationListenerProxy_director_connect(HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.IRTCMOnlineTransformationListenerProxy.ParametersUpdateCallback jarg2, global::Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.IRTCMOnlineTransformationListenerProxy.GridResidualsUpdateCallback jarg3);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRTCMOnlineTransformationListenerProxy_onDatumRtcmGridResidualsUpdate")]
        public static extern void CSharp_IRTCMOnlineTransformationListenerProxy_onDatumRtcmGridResidualsUpdate(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRTCMOnlineTransformationListenerProxy_onDatumRtcmParametersUpdate")]
        public static extern void CSharp_IRTCMOnlineTransformationListenerProxy_onDatumRtcmParametersUpdate(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ISatelliteProxy_clone")]
        public static extern IntPtr CSharp_ISatelliteProxy_clone(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ISatelliteProxy_getAzimuth")]
        public static extern double CSharp_ISatelliteProxy_getAzimuth(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ISatelliteProxy_getElevation")]
        public static extern double CSharp_ISatelliteProxy_getElevation(HandleRef jarg1);

        /// <summary>
        /// Marshalled as a 4-byte BOOL; the native getter must return an int-sized value.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ISatelliteProxy_getEnabled")]
        public static extern bool CSharp_ISatelliteProxy_getEnabled(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ISatelliteProxy_getNumber")]
        public static extern int CSharp_ISatelliteProxy_getNumber(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ISatelliteProxy_getSatelliteType")]
        public static extern int CSharp_ISatelliteProxy_getSatelliteType(HandleRef jarg1);

        /// <summary>
        /// The char is marshalled as a one-byte ANSI character because CharSet is not set, then
        /// widened to a UTF-16 char. Values outside the current code page do not round-trip.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ISatelliteProxy_getSatelliteTypeChar")]
        public static extern char CSharp_ISatelliteProxy_getSatelliteTypeChar(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ISatelliteProxy_getSNR1")]
        public static extern double CSharp_ISatelliteProxy_getSNR1(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ISatelliteProxy_getSNR2")]
        public static extern double CSharp_ISatelliteProxy_getSNR2(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ISatelliteProxy_getSNR2C")]
        public static extern double CSharp_ISatelliteProxy_getSNR2C(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ISatelliteProxy_getSNR5")]
        public static extern double CSharp_ISatelliteProxy_getSNR5(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ISatelliteProxy_getUsed")]
        public static extern bool CSharp_ISatelliteProxy_getUsed(HandleRef jarg1);

        /// <summary>
        /// The satellite count is a signed int; a native value above 2,147,483,647 would read as
        /// negative.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ISatellitesObservationProxy_getNumberOfSatellites")]
        public static extern int CSharp_ISatellitesObservationProxy_getNumberOfSatellites(HandleRef jarg1);

        /// <summary>
        /// The IntPtr argument is not protected by a HandleRef, so the caller must make sure the
        /// native object is not deleted while this runs.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ISatellitesObservationProxy_SWIGUpcast")]
        public static extern IntPtr CSharp_ISatellitesObservationProxy_SWIGUpcast(IntPtr jarg1);

        /// <summary>
        /// Callbacks arriving through this function pointer run on whatever thread native code
        /// uses. Nothing in this declaration moves them to another thread, so handlers that touch
        /// shared state need their own synchronisation.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ISatelliteUpdateListenerProxy_director_connect")]
        public static extern void CSharp_ISatelliteUpdateListenerProxy_director_connect(HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.ISatelliteUpdateListenerProxy.SatelliteUpdateCallback jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ISatelliteUpdateListenerProxy_onSatelliteUpdate")]
        public static extern void CSharp_ISatelliteUpdateListenerProxy_onSatelliteUpdate(HandleRef jarg1, HandleRef jarg2);

        /// <summary>
        /// The element is a raw pointer; a null element arrives as IntPtr.Zero and is not checked
        /// here.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ISatelliteVector_getitem")]
        public static extern IntPtr CSharp_ISatelliteVector_getitem(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ISatelliteVector_size")]
        public static extern uint CSharp_ISatelliteVector_size(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IScheduledStaticSingleSurveyLogSessionProxy_SWIGUpcast")]
        public static extern IntPtr CSharp_IScheduledStaticSingleSurveyLogSessionProxy_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ISolutionTypeObservationProxy_getSolutionType")]
        public static extern int CSharp_ISolutionTypeObservationProxy_getSolutionType(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ISolutionTypeObservationProxy_SWIGUpcast")]
        public static extern IntPtr CSharp_ISolutionTypeObservationProxy_SWIGUpcast(IntPtr jarg1);

        /// <summary>
        /// If this is called again with a new delegate, the previous delegate must stay reachable
        /// until that second call has returned, because native code holds the old pointer until
        /// then.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ISurveyStateListenerProxy_director_connect")]
        public static extern void CSharp_ISurveyStateListenerProxy_director_connect(HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.ISurveyStateListenerProxy.SurveyStateCallback jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ISurveyStateListenerProxy_onSurveyStateChanged")]
        public static extern void CSharp_ISurveyStateListenerProxy_onSurveyStateChanged(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ITiltPrecisionObservationProxy_getPitchPrecision")]
        public static extern double CSharp_ITiltPrecisionObservationProxy_getPitchPrecision(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ITiltPrecisionObservationProxy_getRollPrecision")]
        public static extern double CSharp_ITiltPrecisionObservationProxy_getRollPrecision(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ITiltPrecisionObservationProxy_getYawPrecision")]
        public static extern double CSharp_ITiltPrecisionObservationProxy_getYawPrecision(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ITiltPrecisionObservationProxy_SWIGUpcast")]
        public static extern IntPtr CSharp_ITiltPrecisionObservationProxy_SWIGUpcast(IntPtr jarg1);

        /// <summary>
        /// The delegate parameter uses a delegate type declared in the wrapper namespace. Changing
        /// that type's parameter list without changing the native callback breaks the call on the
        /// first tilt update, with no error at compile or load time.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ITiltValuesListenerProxy_director_connect")]
        public static extern void CSharp_ITiltValuesListenerProxy_director_connect(HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.ITiltValuesListenerProxy.TiltValuesUpdateCallback jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ITiltValuesListenerProxy_onTiltValuesUpdate")]
        public static extern void CSharp_ITiltValuesListenerProxy_onTiltValuesUpdate(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IVCVObservationProxy_getUnitVariance")]
        public static extern double CSharp_IVCVObservationProxy_getUnitVariance(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IVCVObservationProxy_getVCVxx")]
        public static extern double CSharp_IVCVObservationProxy_getVCVxx(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IVCVObservationProxy_getVCVxy")]
        public static extern double CSharp_IVCVObservationProxy_getVCVxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IVCVObservationProxy_getVCVxz")]
        public static extern double CSharp_IVCVObservationProxy_getVCVxz(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IVCVObservationProxy_getVCVyy")]
        public static extern double CSharp_IVCVObservationProxy_getVCVyy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IVCVObservationProxy_getVCVyz")]
        public static extern double CSharp_IVCVObservationProxy_getVCVyz(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IVCVObservationProxy_getVCVzz")]
        public static extern double CSharp_IVCVObservationProxy_getVCVzz(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IVCVObservationProxy_SWIGUpcast")]
        public static extern IntPtr CSharp_IVCVObservationProxy_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IVelocityObservationProxy_getHeading")]
        public static extern double CSharp_IVelocityObservationProxy_getHeading(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IVelocityObservationProxy_getHorizontal")]
        public static extern double CSharp_IVelocityObservationProxy_getHorizontal(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IVelocityObservationProxy_getVertical")]
        public static extern double CSharp_IVelocityObservationProxy_getVertical(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IVelocityObservationProxy_SWIGUpcast")]
        public static extern IntPtr CSharp_IVelocityObservationProxy_SWIGUpcast(IntPtr jarg1);

        /// <summary>
        /// Same lifetime rule as the other director connects: the delegate must live at least as
        /// long as the native listener. It must also not throw across the boundary.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IXFillRTXStateListenerProxy_director_connect")]
        public static extern void CSharp_IXFillRTXStateListenerProxy_director_connect(HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.IXFillRTXStateListenerProxy.StateChangedDelegate jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IXFillRTXStateListenerProxy_onXFillRTXStateChanged")]
        public static extern void CSharp_IXFillRTXStateListenerProxy_onXFillRTXStateChanged(HandleRef jarg1, HandleRef jarg2);

        /// <summary>
        /// The native side keeps only the raw function pointer, not a reference the garbage
        /// collector can see. Collection of the delegate is therefore not prevented by the
        /// registration itself.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IXFillStateListenerProxy_director_connect")]
        public static extern void CSharp_IXFillStateListenerProxy_director_connect(HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.IXFillStateListenerProxy.NativeXFillStateCallback jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IXFillStateListenerProxy_onXFillStateChanged")]
        public static extern void CSharp_IXFillStateListenerProxy_onXFillStateChanged(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_LinkParameterTypeVector_getitem")]
        public static extern int CSharp_LinkParameterTypeVector_getitem(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_LinkParameterTypeVector_size")]
        public static extern uint CSharp_LinkParameterTypeVector_size(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_LogInfoContainerProxy_getLogInfoList")]
        public static extern IntPtr CSharp_LogInfoContainerProxy_getLogInfoList(HandleRef jarg1);

        /// <summary>
        /// Returns a pointer into the vector's data, with the same ownership caveats as the other
        /// object vectors.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_LogInfoContainerVector_getitem")]
        public static extern IntPtr CSharp_LogInfoContainerVector_getitem(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_LogInfoContainerVector_size")]
        public static extern uint CSharp_LogInfoContainerVector_size(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_LogInfoUpdateProxy_getLogInfoContainer")]
        public static extern IntPtr CSharp_LogInfoUpdateProxy_getLogInfoContainer(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_LogInfoVector_getitem")]
        public static extern IntPtr CSharp_LogInfoVector_getitem(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_LogInfoVector_size")]
        public static extern uint CSharp_LogInfoVector_size(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_LogParameterTypeVector_getitem")]
        public static extern int CSharp_LogParameterTypeVector_getitem(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_LogParameterTypeVector_size")]
        public static extern uint CSharp_LogParameterTypeVector_size(HandleRef jarg1);

        /// <summary>
        /// Whether the native settings copy or keep the parameter is not expressed here; the
        /// HandleRef protects it only while this call runs.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_LogSettingsProxy_add")]
        public static extern void CSharp_LogSettingsProxy_add(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_LogSettingsProxy_getLogParameter")]
        public static extern IntPtr CSharp_LogSettingsProxy_getLogParameter(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_LogSettingsProxy_getLogSessionType")]
        public static extern int CSharp_LogSettingsProxy_getLogSessionType(HandleRef jarg1);

        /// <summary>
        /// Returns true for any nonzero native value.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_LogSettingsProxy_hasLogParameter")]
        public static extern bool CSharp_LogSettingsProxy_hasLogParameter(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_LogSettingsProxy_setLogSessionType")]
        public static extern void CSharp_LogSettingsProxy_setLogSessionType(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_MountPointListProxy_getList")]
        public static extern IntPtr CSharp_MountPointListProxy_getList(HandleRef jarg1);

        /// <summary>
        /// The code string is marshalled to a temporary ANSI buffer that lives only for this call,
        /// so the native constructor has to copy it. A null code reaches native code as a null
        /// pointer.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_AdvancedBaseDataProxy__SWIG_0")]
        public static extern IntPtr CSharp_new_AdvancedBaseDataProxy__SWIG_0(string jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_AdvancedBaseDataProxy__SWIG_1")]
        public static extern IntPtr CSharp_new_AdvancedBaseDataProxy__SWIG_1(HandleRef jarg1);

        /// <summary>
        /// The height and the method are matched by position, double first and int second, the same
        /// order as the getters above.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_AntennaHeightConfigurationProxy")]
        public static extern IntPtr CSharp_new_AntennaHeightConfigurationProxy(double jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_AntennaTypeVector")]
        public static extern IntPtr CSharp_new_AntennaTypeVector();

        /// <summary>
        /// The _0 and _2 constructors below have the same managed signature (a single HandleRef)
        /// but bind to different exports. Only the suffix decides which native constructor runs, so
        /// swapping the EntryPoint strings would compile and silently build the object the other
        /// way.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_BluetoothDeviceListContainerProxy__SWIG_0")]
        public static extern IntPtr CSharp_new_BluetoothDeviceListContainerProxy__SWIG_0(HandleRef jarg1);

        /// <summary>
        /// Takes no arguments and returns a newly created native object whose lifetime is set by
        /// the wrapper built from the pointer.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_BluetoothDeviceListContainerProxy__SWIG_1")]
        public static extern IntPtr CSharp_new_BluetoothDeviceListContainerProxy__SWIG_1();

        /// <summary>
        /// Shares its managed parameter list with the _0 form; the EntryPoint suffix is the only
        /// difference between the two.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_BluetoothDeviceListContainerProxy__SWIG_2")]
        public static extern IntPtr CSharp_new_BluetoothDeviceListContainerProxy__SWIG_2(HandleRef jarg1);

        /// <summary>
        /// Both strings are converted to ANSI and freed after the call. Their order (jarg1, then
        /// jarg2) is positional only, and swapping them would compile.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_BluetoothDeviceProxy__SWIG_0")]
        public static extern IntPtr CSharp_new_BluetoothDeviceProxy__SWIG_0(string jarg1, string jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_BluetoothDeviceProxy__SWIG_1")]
        public static extern IntPtr CSharp_new_BluetoothDeviceProxy__SWIG_1(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_BluetoothDeviceVector")]
        public static extern IntPtr CSharp_new_BluetoothDeviceVector();

        /// <summary>
        /// The 64-bit time value comes first and the int limit second, matching the return types of
        /// the two getters above.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_CalibrationAgeInformationProxy__SWIG_0")]
        public static extern IntPtr CSharp_new_CalibrationAgeInformationProxy__SWIG_0(long jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_CalibrationAgeInformationProxy__SWIG_1")]
        public static extern IntPtr CSharp_new_CalibrationAgeInformationProxy__SWIG_1(HandleRef jarg1);

        /// <summary>
        /// Three doubles are passed by position only. The native constructor decides which is
        /// latitude, longitude and height, and reordering them here would compile and swap the
        /// values silently.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_CoordinatesProxy__SWIG_0")]
        public static extern IntPtr CSharp_new_CoordinatesProxy__SWIG_0(double jarg1, double jarg2, double jarg3);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_CoordinatesProxy__SWIG_1")]
        public static extern IntPtr CSharp_new_CoordinatesProxy__SWIG_1(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_CorrectionDataFormatVector")]
        public static extern IntPtr CSharp_new_CorrectionDataFormatVector();

        /// <summary>
        /// The byte count is a 32-bit unsigned value, so at most 4,294,967,295 bytes can be
        /// reported through one update object.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_CorrectionDataReceivedUpdateProxy__SWIG_0")]
        public static extern IntPtr CSharp_new_CorrectionDataReceivedUpdateProxy__SWIG_0(uint jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_DoubleVectorGNSS__SWIG_0")]
        public static extern IntPtr CSharp_new_DoubleVectorGNSS__SWIG_0();

        /// <summary>
        /// The state is passed as a plain int; any int value is accepted by the marshaller, whether
        /// or not the native enum defines it.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_ElectronicBubbleStateUpdateProxy__SWIG_0")]
        public static extern IntPtr CSharp_new_ElectronicBubbleStateUpdateProxy__SWIG_0(int jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_ElectronicBubbleStateUpdateProxy__SWIG_1")]
        public static extern IntPtr CSharp_new_ElectronicBubbleStateUpdateProxy__SWIG_1(HandleRef jarg1);

        /// <summary>
        /// Progress is a signed 32-bit int; no range is enforced at the boundary.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_FileImportProgressProxy__SWIG_0")]
        public static extern IntPtr CSharp_new_FileImportProgressProxy__SWIG_0(int jarg1);

        /// <summary>
        /// _0 and _2 both take one HandleRef, so mixing up their EntryPoint strings is not caught
        /// by the compiler.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_GNSSObservationContainerProxy__SWIG_0")]
        public static extern IntPtr CSharp_new_GNSSObservationContainerProxy__SWIG_0(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_GNSSObservationContainerProxy__SWIG_1")]
        public static extern IntPtr CSharp_new_GNSSObservationContainerProxy__SWIG_1();

        /// <summary>
        /// Identical managed shape to _0; the export name alone tells them apart.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_GNSSObservationContainerProxy__SWIG_2")]
        public static extern IntPtr CSharp_new_GNSSObservationContainerProxy__SWIG_2(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_IDeleteFilesProgressListener")]
        public static extern IntPtr CSharp_new_IDeleteFilesProgressListener();

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_IDialInStatusListenerProxy")]
        public static extern IntPtr CSharp_new_IDialInStatusListenerProxy();

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_IFileImportProgressListenerProxy")]
        public static extern IntPtr CSharp_new_IFileImportProgressListenerProxy();

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_ILinkErrorListenerProxy")]
        public static extern IntPtr CSharp_new_ILinkErrorListenerProxy();

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_IPositionListenerProxy")]
        public static extern IntPtr CSharp_new_IPositionListenerProxy();

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_IRadioChannelVector")]
        public static extern IntPtr CSharp_new_IRadioChannelVector();

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_IReferenceStationListenerProxy")]
        public static extern IntPtr CSharp_new_IReferenceStationListenerProxy();

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_IRTCMOnlineTransformationListenerProxy")]
        public static extern IntPtr CSharp_new_IRTCMOnlineTransformationListenerProxy();

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_ISatelliteUpdateListenerProxy")]
        public static extern IntPtr CSharp_new_ISatelliteUpdateListenerProxy();

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_ISatelliteVector")]
        public static extern IntPtr CSharp_new_ISatelliteVector();

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_ISurveyStateListenerProxy")]
        public static extern IntPtr CSharp_new_ISurveyStateListenerProxy();

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_ITiltValuesListenerProxy")]
        public static extern IntPtr CSharp_new_ITiltValuesListenerProxy();

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_IXFillRTXStateListenerProxy")]
        public static extern IntPtr CSharp_new_IXFillRTXStateListenerProxy();

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_IXFillStateListenerProxy")]
        public static extern IntPtr CSharp_new_IXFillStateListenerProxy();

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_LinkParameterTypeVector")]
        public static extern IntPtr CSharp_new_LinkParameterTypeVector();

        /// <summary>
        /// As with the other containers, _0 and _2 share a managed signature, so the suffix is what
        /// selects the native overload.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_LogInfoContainerProxy__SWIG_0")]
        public static extern IntPtr CSharp_new_LogInfoContainerProxy__SWIG_0(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_LogInfoContainerProxy__SWIG_1")]
        public static extern IntPtr CSharp_new_LogInfoContainerProxy__SWIG_1();

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_LogInfoContainerProxy__SWIG_2")]
        public static extern IntPtr CSharp_new_LogInfoContainerProxy__SWIG_2(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_LogInfoContainerVector")]
        public static extern IntPtr CSharp_new_LogInfoContainerVector();

        /// <summary>
        /// The _3 suffix is part of the export name and must be copied exactly.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_LogInfoUpdateProxy__SWIG_3")]
        public static extern IntPtr CSharp_new_LogInfoUpdateProxy__SWIG_3(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_LogInfoVector")]
        public static extern IntPtr CSharp_new_LogInfoVector();

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_LogParameterTypeVector")]
        public static extern IntPtr CSharp_new_LogParameterTypeVector();

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_LogSettingsProxy")]
        public static extern IntPtr CSharp_new_LogSettingsProxy(int jarg1);

        /// <summary>
        /// _0 and _2 are distinguishable only by EntryPoint.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_MountPointListProxy__SWIG_0")]
        public static extern IntPtr CSharp_new_MountPointListProxy__SWIG_0(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_MountPointListProxy__SWIG_1")]
        public static extern IntPtr CSharp_new_MountPointListProxy__SWIG_1();

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_MountPointListProxy__SWIG_2")]
        public static extern IntPtr CSharp_new_MountPointListProxy__SWIG_2(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_NmeaDevicePortVector")]
        public static extern IntPtr CSharp_new_NmeaDevicePortVector();

        /// <summary>
        /// The output text is copied into a temporary buffer for the constructor and released
        /// afterwards; the native object must hold its own copy.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_NmeaOutputProxy")]
        public static extern IntPtr CSharp_new_NmeaOutputProxy(string jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_PositioningObservationUpdateProxy")]
        public static extern IntPtr CSharp_new_PositioningObservationUpdateProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_PositioningParameterTypeVector")]
        public static extern IntPtr CSharp_new_PositioningParameterTypeVector();

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_PositioningRateVector")]
        public static extern IntPtr CSharp_new_PositioningRateVector();

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_PositioningSettingsProxy")]
        public static extern IntPtr CSharp_new_PositioningSettingsProxy();

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_RadioProtocolTypeVector")]
        public static extern IntPtr CSharp_new_RadioProtocolTypeVector();

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_RadioSensitivityModeVector")]
        public static extern IntPtr CSharp_new_RadioSensitivityModeVector();

        /// <summary>
        /// The name is a temporary ANSI copy, the size is a 32-bit unsigned value, and the creation
        /// time is a 64-bit signed value. A file larger than 4,294,967,295 bytes cannot be
        /// described through this constructor.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_ReceiverFileInfoProxy__SWIG_0")]
        public static extern IntPtr CSharp_new_ReceiverFileInfoProxy__SWIG_0(string jarg1, uint jarg2, long jarg3);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_ReceiverFileInfoProxy__SWIG_1")]
        public static extern IntPtr CSharp_new_ReceiverFileInfoProxy__SWIG_1(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_ReceiverFileInfoVector")]
        public static extern IntPtr CSharp_new_ReceiverFileInfoVector();

        /// <summary>
        /// The HandleRef argument is kept alive only during this call, and the long is a 64-bit
        /// signed value. The native constructor must take a 64-bit integer in that position, or the
        /// stack layout after it is off.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_ReceiverFileListContainerProxy__SWIG_0")]
        public static extern IntPtr CSharp_new_ReceiverFileListContainerProxy__SWIG_0(HandleRef jarg1, long jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_ReceiverFileListContainerProxy__SWIG_1")]
        public static extern IntPtr CSharp_new_ReceiverFileListContainerProxy__SWIG_1();

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_ReceiverFileListContainerProxy__SWIG_2")]
        public static extern IntPtr CSharp_new_ReceiverFileListContainerProxy__SWIG_2(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_RTXDataStreamVector")]
        public static extern IntPtr CSharp_new_RTXDataStreamVector();

        /// <summary>
        /// The state crosses as an int, with no check that it names a defined native value.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_RTXInitializationStateUpdateProxy")]
        public static extern IntPtr CSharp_new_RTXInitializationStateUpdateProxy(int jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_SatelliteContainerProxy__SWIG_0")]
        public static extern IntPtr CSharp_new_SatelliteContainerProxy__SWIG_0();

        /// <summary>
        /// _1 and _2 both take one HandleRef; the suffix alone picks the native overload.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_SatelliteContainerProxy__SWIG_1")]
        public static extern IntPtr CSharp_new_SatelliteContainerProxy__SWIG_1(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_SatelliteContainerProxy__SWIG_2")]
        public static extern IntPtr CSharp_new_SatelliteContainerProxy__SWIG_2(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_SatelliteMaskParameterTypeVector")]
        public static extern IntPtr CSharp_new_SatelliteMaskParameterTypeVector();

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_SatelliteMaskProxy")]
        public static extern IntPtr CSharp_new_SatelliteMaskProxy();

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_SatelliteTypeVector")]
        public static extern IntPtr CSharp_new_SatelliteTypeVector();

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_SatelliteUpdateProxy")]
        public static extern IntPtr CSharp_new_SatelliteUpdateProxy(HandleRef jarg1);

        /// <summary>
        /// _0 and _2 share the same managed shape, so their EntryPoint strings must not be swapped.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_SessionListContainerProxy__SWIG_0")]
        public static extern IntPtr CSharp_new_SessionListContainerProxy__SWIG_0(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_SessionListContainerProxy__SWIG_1")]
        public static extern IntPtr CSharp_new_SessionListContainerProxy__SWIG_1();

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_SessionListContainerProxy__SWIG_2")]
        public static extern IntPtr CSharp_new_SessionListContainerProxy__SWIG_2(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_StringVectorGNSS")]
        public static extern IntPtr CSharp_new_StringVectorGNSS();

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_SurveyLogConfigurationProxy")]
        public static extern IntPtr CSharp_new_SurveyLogConfigurationProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_SurveyLogSessionTypeVector__SWIG_0")]
        public static extern IntPtr CSharp_new_SurveyLogSessionTypeVector__SWIG_0();

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_SurveySettingsProxy__SWIG_0")]
        public static extern IntPtr CSharp_new_SurveySettingsProxy__SWIG_0();

        /// <summary>
        /// The one-argument form and the two-argument form below differ in arity, so a mix-up here
        /// would at least change the argument count seen by native code.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_SurveySettingsProxy__SWIG_1")]
        public static extern IntPtr CSharp_new_SurveySettingsProxy__SWIG_1(HandleRef jarg1);

        /// <summary>
        /// Both HandleRefs keep their wrappers alive only while the constructor runs; if the native
        /// object keeps pointers to them, the managed wrappers must be held elsewhere.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_SurveySettingsProxy__SWIG_2")]
        public static extern IntPtr CSharp_new_SurveySettingsProxy__SWIG_2(HandleRef jarg1, HandleRef jarg2);

        /// <summary>
        /// As with the other state constructors, the int is passed through unchecked.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_SurveyStateUpdateProxy")]
        public static extern IntPtr CSharp_new_SurveyStateUpdateProxy(int jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_TectonicPlateInfoProxy__SWIG_0")]
        public static extern IntPtr CSharp_new_TectonicPlateInfoProxy__SWIG_0();

        /// <summary>
        /// The trailing bool becomes a 4-byte BOOL argument, so the native constructor must take an
        /// int-sized parameter in that position. The arguments are matched by position only: int,
        /// then double, then bool.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_TectonicPlateInfoProxy__SWIG_1")]
        public static extern IntPtr CSharp_new_TectonicPlateInfoProxy__SWIG_1(int jarg1, double jarg2, bool jarg3);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_TectonicPlateInfoVector")]
        public static extern IntPtr CSharp_new_TectonicPlateInfoVector();

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_TiltValuesProxy__SWIG_0")]
        public static extern IntPtr CSharp_new_TiltValuesProxy__SWIG_0();

        /// <summary>
        /// The two doubles are positional; the native constructor defines which axis each one sets.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_TiltValuesProxy__SWIG_1")]
        public static extern IntPtr CSharp_new_TiltValuesProxy__SWIG_1(double jarg1, double jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_TiltValuesProxy__SWIG_2")]
        public static extern IntPtr CSharp_new_TiltValuesProxy__SWIG_2(HandleRef jarg1);

        /// <summary>
        /// _0 and _1 both take one HandleRef and differ only by export; swapping them compiles.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_TiltValuesUpdateProxy__SWIG_0")]
        public static extern IntPtr CSharp_new_TiltValuesUpdateProxy__SWIG_0(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_TiltValuesUpdateProxy__SWIG_1")]
        public static extern IntPtr CSharp_new_TiltValuesUpdateProxy__SWIG_1(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_NmeaDevicePortVector_getitem")]
        public static extern int CSharp_NmeaDevicePortVector_getitem(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_NmeaDevicePortVector_size")]
        public static extern uint CSharp_NmeaDevicePortVector_size(HandleRef jarg1);

        /// <summary>
        /// Each call copies the whole output text into a fresh managed string, so a long NMEA
        /// buffer costs one allocation per read.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_NmeaOutputProxy_getOutput")]
        public static extern string CSharp_NmeaOutputProxy_getOutput(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_PositioningObservationUpdateProxy_getObservations")]
        public static extern IntPtr CSharp_PositioningObservationUpdateProxy_getObservations(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_PositioningParameterTypeVector_getitem")]
        public static extern int CSharp_PositioningParameterTypeVector_getitem(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_PositioningParameterTypeVector_size")]
        public static extern uint CSharp_PositioningParameterTypeVector_size(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_PositioningRateVector_getitem")]
        public static extern int CSharp_PositioningRateVector_getitem(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_PositioningRateVector_size")]
        public static extern uint CSharp_PositioningRateVector_size(HandleRef jarg1);

        /// <summary>
        /// The parameter is borrowed for the duration of the call only.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_PositioningSettingsProxy_add")]
        public static extern void CSharp_PositioningSettingsProxy_add(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_PositioningSettingsProxy_getParameters")]
        public static extern IntPtr CSharp_PositioningSettingsProxy_getParameters(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_RadioProtocolTypeVector_getitem")]
        public static extern int CSharp_RadioProtocolTypeVector_getitem(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_RadioProtocolTypeVector_size")]
        public static extern uint CSharp_RadioProtocolTypeVector_size(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_RadioSensitivityModeVector_getitem")]
        public static extern int CSharp_RadioSensitivityModeVector_getitem(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_RadioSensitivityModeVector_size")]
        public static extern uint CSharp_RadioSensitivityModeVector_size(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ReceiverFileInfoProxy_clone")]
        public static extern IntPtr CSharp_ReceiverFileInfoProxy_clone(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ReceiverFileInfoProxy_getCreated")]
        public static extern long CSharp_ReceiverFileInfoProxy_getCreated(HandleRef jarg1);

        /// <summary>
        /// The file name is decoded as ANSI; a name using characters outside the code page reads
        /// back altered.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ReceiverFileInfoProxy_getFileName")]
        public static extern string CSharp_ReceiverFileInfoProxy_getFileName(HandleRef jarg1);

        /// <summary>
        /// The size is unsigned 32-bit and tops out at 4,294,967,295 bytes, although available
        /// memory below is carried as a 64-bit long.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ReceiverFileInfoProxy_getSize")]
        public static extern uint CSharp_ReceiverFileInfoProxy_getSize(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ReceiverFileInfoProxy_setCreated")]
        public static extern void CSharp_ReceiverFileInfoProxy_setCreated(HandleRef jarg1, long jarg2);

        /// <summary>
        /// The temporary ANSI buffer is released after the call, so the native setter must copy the
        /// name.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ReceiverFileInfoProxy_setFileName")]
        public static extern void CSharp_ReceiverFileInfoProxy_setFileName(HandleRef jarg1, string jarg2);

        /// <summary>
        /// A negative managed int cast to uint wraps: -1 becomes 4,294,967,295.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ReceiverFileInfoProxy_setSize")]
        public static extern void CSharp_ReceiverFileInfoProxy_setSize(HandleRef jarg1, uint jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ReceiverFileInfoVector_getitem")]
        public static extern IntPtr CSharp_ReceiverFileInfoVector_getitem(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ReceiverFileInfoVector_size")]
        public static extern uint CSharp_ReceiverFileInfoVector_size(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ReceiverFileListContainerProxy_addReceiverFileInfo")]
        public static extern void CSharp_ReceiverFileListContainerProxy_addReceiverFileInfo(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ReceiverFileListContainerProxy_clearReceiverFileList")]
        public static extern void CSharp_ReceiverFileListContainerProxy_clearReceiverFileList(HandleRef jarg1);

        /// <summary>
        /// Carried as a signed 64-bit value, so it can exceed the 4 GiB limit of the per-file size.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ReceiverFileListContainerProxy_getAvailableMemory")]
        public static extern long CSharp_ReceiverFileListContainerProxy_getAvailableMemory(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ReceiverFileListContainerProxy_getList")]
        public static extern IntPtr CSharp_ReceiverFileListContainerProxy_getList(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ReceiverFileListContainerProxy_setAvailableMemory")]
        public static extern void CSharp_ReceiverFileListContainerProxy_setAvailableMemory(HandleRef jarg1, long jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_RTXDataStreamVector_getitem")]
        public static extern int CSharp_RTXDataStreamVector_getitem(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_RTXDataStreamVector_size")]
        public static extern uint CSharp_RTXDataStreamVector_size(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_RTXInitializationStateUpdateProxy_getState")]
        public static extern int CSharp_RTXInitializationStateUpdateProxy_getState(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_SatelliteContainerProxy_getSatellites")]
        public static extern IntPtr CSharp_SatelliteContainerProxy_getSatellites(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_SatelliteMaskParameterTypeVector_getitem")]
        public static extern int CSharp_SatelliteMaskParameterTypeVector_getitem(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_SatelliteMaskParameterTypeVector_size")]
        public static extern uint CSharp_SatelliteMaskParameterTypeVector_size(HandleRef jarg1);

        /// <summary>
        /// As with the other add calls, the HandleRef protects the argument only until return.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_SatelliteMaskProxy_addParameter")]
        public static extern void CSharp_SatelliteMaskProxy_addParameter(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_SatelliteMaskProxy_getParameters")]
        public static extern IntPtr CSharp_SatelliteMaskProxy_getParameters(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_SatelliteTypeVector_getitem")]
        public static extern int CSharp_SatelliteTypeVector_getitem(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_SatelliteTypeVector_size")]
        public static extern uint CSharp_SatelliteTypeVector_size(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_SatelliteUpdateProxy_getSatelliteContainer")]
        public static extern IntPtr CSharp_SatelliteUpdateProxy_getSatelliteContainer(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_SessionListContainerProxy_addLogInfo")]
        public static extern void CSharp_SessionListContainerProxy_addLogInfo(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_SessionListContainerProxy_clearList")]
        public static extern void CSharp_SessionListContainerProxy_clearList(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_SessionListContainerProxy_getSessionInfo")]
        public static extern IntPtr CSharp_SessionListContainerProxy_getSessionInfo(HandleRef jarg1);

        /// <summary>
        /// Element strings are copied out one by one; the index must lie between 0 and size - 1.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_StringVectorGNSS_getitem")]
        public static extern string CSharp_StringVectorGNSS_getitem(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_StringVectorGNSS_size")]
        public static extern uint CSharp_StringVectorGNSS_size(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_SurveyLogConfigurationProxy_getAntennaHeightConfiguration")]
        public static extern IntPtr CSharp_SurveyLogConfigurationProxy_getAntennaHeightConfiguration(HandleRef jarg1);

        /// <summary>
        /// The configuration is passed through a HandleRef that lasts only for the call.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_SurveyLogConfigurationProxy_setAntennaHeightConfiguration")]
        public static extern void CSharp_SurveyLogConfigurationProxy_setAntennaHeightConfiguration(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_SurveyLogSessionTypeVector_getitem")]
        public static extern int CSharp_SurveyLogSessionTypeVector_getitem(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_SurveyLogSessionTypeVector_size")]
        public static extern uint CSharp_SurveyLogSessionTypeVector_size(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_SurveySettingsProxy_addRTKFeatures")]
        public static extern void CSharp_SurveySettingsProxy_addRTKFeatures(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_SurveySettingsProxy_getCorrectionDataSource")]
        public static extern IntPtr CSharp_SurveySettingsProxy_getCorrectionDataSource(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_SurveySettingsProxy_getFeatures")]
        public static extern IntPtr CSharp_SurveySettingsProxy_getFeatures(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_SurveySettingsProxy_getLinkParameter")]
        public static extern IntPtr CSharp_SurveySettingsProxy_getLinkParameter(HandleRef jarg1);

        /// <summary>
        /// The data source wrapper must be kept if the native settings store a pointer to it.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_SurveySettingsProxy_setCorrectionDataSource")]
        public static extern void CSharp_SurveySettingsProxy_setCorrectionDataSource(HandleRef jarg1, HandleRef jarg2);

        /// <summary>
        /// Same borrowing rule as the correction data source setter above.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_SurveySettingsProxy_setLinkParameter")]
        public static extern void CSharp_SurveySettingsProxy_setLinkParameter(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_SurveyStateUpdateProxy_getSurveyState")]
        public static extern int CSharp_SurveyStateUpdateProxy_getSurveyState(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_TectonicPlateInfoProxy_getDistance")]
        public static extern double CSharp_TectonicPlateInfoProxy_getDistance(HandleRef jarg1);

        /// <summary>
        /// Read as a 4-byte BOOL.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_TectonicPlateInfoProxy_getInside")]
        public static extern bool CSharp_TectonicPlateInfoProxy_getInside(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_TectonicPlateInfoProxy_getTectonicPlate")]
        public static extern int CSharp_TectonicPlateInfoProxy_getTectonicPlate(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_TectonicPlateInfoProxy_setDistance")]
        public static extern void CSharp_TectonicPlateInfoProxy_setDistance(HandleRef jarg1, double jarg2);

        /// <summary>
        /// The flag crosses as a 4-byte BOOL.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_TectonicPlateInfoProxy_setInside")]
        public static extern void CSharp_TectonicPlateInfoProxy_setInside(HandleRef jarg1, bool jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_TectonicPlateInfoProxy_setTectonicPlate")]
        public static extern void CSharp_TectonicPlateInfoProxy_setTectonicPlate(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_TectonicPlateInfoVector_getitem")]
        public static extern IntPtr CSharp_TectonicPlateInfoVector_getitem(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_TectonicPlateInfoVector_size")]
        public static extern uint CSharp_TectonicPlateInfoVector_size(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_TiltValuesProxy_getX")]
        public static extern double CSharp_TiltValuesProxy_getX(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_TiltValuesProxy_getY")]
        public static extern double CSharp_TiltValuesProxy_getY(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_TiltValuesUpdateProxy_getTiltValues")]
        public static extern IntPtr CSharp_TiltValuesUpdateProxy_getTiltValues(HandleRef jarg1);

        /// <summary>
        /// The export name ends in _Dispose rather than following the delete_ prefix used by most
        /// types here; the managed name differs as well, so only EntryPoint ties the two.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_DatumRtcmGridResidualsUpdateProxy_Dispose")]
        public static extern void DatumRtcmGridResidualsUpdateProxy_Dispose(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_DatumRtcmGridResidualsUpdateProxy_getDatumRTCMGridResiduals")]
        public static extern IntPtr DatumRtcmGridResidualsUpdateProxy_getDatumRTCMGridResiduals(HandleRef jarg1);

        /// <summary>
        /// Like the grid residuals update above, this uses the _Dispose export naming.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_DatumRtcmParametersUpdateProxy_Dispose")]
        public static extern void DatumRtcmParametersUpdateProxy_Dispose(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_DatumRtcmParametersUpdateProxy_getDatumRTCMParameters")]
        public static extern IntPtr DatumRtcmParametersUpdateProxy_getDatumRTCMParameters(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IAntenna")]
        public static extern void delete_IAntenna(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IAntennaInternal")]
        public static extern void delete_IAntennaInternal(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IAvailableMemory")]
        public static extern void delete_IAvailableMemory(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IBrasatecElectronicBubbleProxy")]
        public static extern void delete_IBrasatecElectronicBubbleProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IBrasatecNmeaOutputProxy")]
        public static extern void delete_IBrasatecNmeaOutputProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IBrasatecOptionCodeProxy")]
        public static extern void delete_IBrasatecOptionCodeProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IBrasatecPositioningProxy")]
        public static extern void delete_IBrasatecPositioningProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IBrasatecRTKSurveyProxy")]
        public static extern void delete_IBrasatecRTKSurveyProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IBrasatecSatellitesProxy")]
        public static extern void delete_IBrasatecSatellitesProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IBrasatecSessionInfoProxy")]
        public static extern void delete_IBrasatecSessionInfoProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IBrasatecTiltedMeasurementProxy")]
        public static extern void delete_IBrasatecTiltedMeasurementProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ICoordinateObservation")]
        public static extern void delete_ICoordinateObservation(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ICorrectionAgeObservation")]
        public static extern void delete_ICorrectionAgeObservation(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ICorrectionDataReceivedListenerProxy")]
        public static extern void delete_ICorrectionDataReceivedListenerProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ICorrectionDataSourceAdvancedProxy")]
        public static extern void delete_ICorrectionDataSourceAdvancedProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ICorrectionDataSourceBaseSettingsProxy")]
        public static extern void delete_ICorrectionDataSourceBaseSettingsProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ICorrectionDataSourceBluetoothBaseSettingsProxy")]
        public static extern void delete_ICorrectionDataSourceBluetoothBaseSettingsProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ICorrectionDataSourceBluetoothRoverSettingsProxy")]
        public static extern void delete_ICorrectionDataSourceBluetoothRoverSettingsProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ICorrectionDataSourceBluetoothSettingsProxy")]
        public static extern void delete_ICorrectionDataSourceBluetoothSettingsProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ICorrectionDataSourceBrimetoHubSettingsProxy")]
        public static extern void delete_ICorrectionDataSourceBrimetoHubSettingsProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ICorrectionDataSourceDirectIPBaseSettingsProxy")]
        public static extern void delete_ICorrectionDataSourceDirectIPBaseSettingsProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ICorrectionDataSourceDirectIPSettingsProxy")]
        public static extern void delete_ICorrectionDataSourceDirectIPSettingsProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ICorrectionDataSourceGSMBaseSettingsProxy")]
        public static extern void delete_ICorrectionDataSourceGSMBaseSettingsProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ICorrectionDataSourceGSMInternalSettingsProxy")]
        public static extern void delete_ICorrectionDataSourceGSMInternalSettingsProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ICorrectionDataSourceNTRIPSettingsProxy")]
        public static extern void delete_ICorrectionDataSourceNTRIPSettingsProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ICorrectionDataSourceNTRIPWithVRSPositionSettingsProxy")]
        public static extern void delete_ICorrectionDataSourceNTRIPWithVRSPositionSettingsProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ICorrectionDataSourceProxy")]
        public static extern void delete_ICorrectionDataSourceProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ICorrectionDataSourceRadioBaseSettingsProxy")]
        public static extern void delete_ICorrectionDataSourceRadioBaseSettingsProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ICorrectionDataSourceRadioRoverSettingsProxy")]
        public static extern void delete_ICorrectionDataSourceRadioRoverSettingsProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ICorrectionDataSourceRadioSettingsProxy")]
        public static extern void delete_ICorrectionDataSourceRadioSettingsProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ICorrectionDataSourceRTXViaIpSettingsProxy")]
        public static extern void delete_ICorrectionDataSourceRTXViaIpSettingsProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ICorrectionDataSourceRTXViaSatelliteSettingsProxy")]
        public static extern void delete_ICorrectionDataSourceRTXViaSatelliteSettingsProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ICorrectionDataSourceSBASSettingsProxy")]
        public static extern void delete_ICorrectionDataSourceSBASSettingsProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ICorrectionDataSourceTCPSettingsProxy")]
        public static extern void delete_ICorrectionDataSourceTCPSettingsProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IDatumRtcmGridResidualsProxy")]
        public static extern void delete_IDatumRtcmGridResidualsProxy(HandleRef jarg1);

        /// <summary>
        /// A bubble state listener must be removed from its source before it is deleted.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IElectronicBubbleStateListenerProxy")]
        public static extern void delete_IElectronicBubbleStateListenerProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IEpochObservationProxy")]
        public static extern void delete_IEpochObservationProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IExtendedDilutionOfPrecisionObservationProxy")]
        public static extern void delete_IExtendedDilutionOfPrecisionObservationProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IFastStaticSurveyLogSessionProxy")]
        public static extern void delete_IFastStaticSurveyLogSessionProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IGNSSObservationProxy")]
        public static extern void delete_IGNSSObservationProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IGNSSObservationVector")]
        public static extern void delete_IGNSSObservationVector(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ILinkParameterInternalBluetoothSettings")]
        public static extern void delete_ILinkParameterInternalBluetoothSettings(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ILinkParameterInternalInternetSettings")]
        public static extern void delete_ILinkParameterInternalInternetSettings(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ILinkParameterInternalModemSettings")]
        public static extern void delete_ILinkParameterInternalModemSettings(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ILinkParameterInternalRadioSettings")]
        public static extern void delete_ILinkParameterInternalRadioSettings(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ILogAntennaHeightProxy")]
        public static extern void delete_ILogAntennaHeightProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ILogAntennaProxy")]
        public static extern void delete_ILogAntennaProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ILogDiagnosticParameterProxy")]
        public static extern void delete_ILogDiagnosticParameterProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ILogDurationParameterProxy")]
        public static extern void delete_ILogDurationParameterProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ILogElevationMaskProxy")]
        public static extern void delete_ILogElevationMaskProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ILogFastStaticTimeParameterProxy")]
        public static extern void delete_ILogFastStaticTimeParameterProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ILogFileInfoProxy")]
        public static extern void delete_ILogFileInfoProxy(HandleRef jarg1);

        /// <summary>
        /// Unregister the log info listener before deleting it.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ILogInfoListenerProxy")]
        public static extern void delete_ILogInfoListenerProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ILogInfoProxy")]
        public static extern void delete_ILogInfoProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ILogIntervalParameterProxy")]
        public static extern void delete_ILogIntervalParameterProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ILogIntervalProxy")]
        public static extern void delete_ILogIntervalProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ILogParameter")]
        public static extern void delete_ILogParameter(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ILogPointCodeParameter")]
        public static extern void delete_ILogPointCodeParameter(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ILogPointName")]
        public static extern void delete_ILogPointName(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ILogPointNameParameter")]
        public static extern void delete_ILogPointNameParameter(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ILogSessionName")]
        public static extern void delete_ILogSessionName(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ILogSurveyTypeProxy")]
        public static extern void delete_ILogSurveyTypeProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ILogTimeFastStaticProxy")]
        public static extern void delete_ILogTimeFastStaticProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ILogTimeProxy")]
        public static extern void delete_ILogTimeProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ILogTimeToGoProxy")]
        public static extern void delete_ILogTimeToGoProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IMagneticDisturbanceObservationProxy")]
        public static extern void delete_IMagneticDisturbanceObservationProxy(HandleRef jarg1);

        /// <summary>
        /// The callback must be detached with removeMountPointRequestCallback before this runs.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IMountPointRequestCallbackProxy")]
        public static extern void delete_IMountPointRequestCallbackProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_INmeaBluetoothOutputSettingsProxy")]
        public static extern void delete_INmeaBluetoothOutputSettingsProxy(HandleRef jarg1);

        /// <summary>
        /// Remove the NMEA listener before deleting it.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_INmeaOutputListenerProxy")]
        public static extern void delete_INmeaOutputListenerProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_INmeaOutputSettingsProxy")]
        public static extern void delete_INmeaOutputSettingsProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_INmeaSerialOutputSettingsProxy")]
        public static extern void delete_INmeaSerialOutputSettingsProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IntVectorGNSS")]
        public static extern void delete_IntVectorGNSS(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_INumberOfChannelsProperty")]
        public static extern void delete_INumberOfChannelsProperty(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IPositioningParameterMotionState")]
        public static extern void delete_IPositioningParameterMotionState(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IPositioningParameterProxy")]
        public static extern void delete_IPositioningParameterProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IPositioningParameterRate")]
        public static extern void delete_IPositioningParameterRate(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IPositioningParameterVector")]
        public static extern void delete_IPositioningParameterVector(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IRadioConfigurationBrimetoProxy")]
        public static extern void delete_IRadioConfigurationBrimetoProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IRadioConfigurationOutputPowerProxy")]
        public static extern void delete_IRadioConfigurationOutputPowerProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IRadioConfigurationPacificCrestProxy")]
        public static extern void delete_IRadioConfigurationPacificCrestProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IRadioConfigurationSatelProxy")]
        public static extern void delete_IRadioConfigurationSatelProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IRadioConfigurationScramblerProxy")]
        public static extern void delete_IRadioConfigurationScramblerProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IRadioConfigurationSensitivityProxy")]
        public static extern void delete_IRadioConfigurationSensitivityProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IRadioConfigurationTransparentFSTProxy")]
        public static extern void delete_IRadioConfigurationTransparentFSTProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IRadioConfigurationTransparentProxy")]
        public static extern void delete_IRadioConfigurationTransparentProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IRadioConfigurationTrimMark2Proxy")]
        public static extern void delete_IRadioConfigurationTrimMark2Proxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IRadioConfigurationTrimMark3Proxy")]
        public static extern void delete_IRadioConfigurationTrimMark3Proxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IRadioConfigurationTrimTalk450SProxy")]
        public static extern void delete_IRadioConfigurationTrimTalk450SProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IRadioConfigurationTT450S_HWProxy")]
        public static extern void delete_IRadioConfigurationTT450S_HWProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IRatioAtInitializationObservationProxy")]
        public static extern void delete_IRatioAtInitializationObservationProxy(HandleRef jarg1);

        /// <summary>
        /// Detach the connection status listener from any source before deleting it.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IRTKConnectionStatusListener")]
        public static extern void delete_IRTKConnectionStatusListener(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IRTKFeature")]
        public static extern void delete_IRTKFeature(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IRTKFeatureSBAS")]
        public static extern void delete_IRTKFeatureSBAS(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IRTKFeatureVector")]
        public static extern void delete_IRTKFeatureVector(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IRTKStatusObservationProxy")]
        public static extern void delete_IRTKStatusObservationProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IRTXPositionTypeObservationProxy")]
        public static extern void delete_IRTXPositionTypeObservationProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IRTXVelocityObservationProxy")]
        public static extern void delete_IRTXVelocityObservationProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ISatelliteMaskParameterMinElevationProxy")]
        public static extern void delete_ISatelliteMaskParameterMinElevationProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ISatelliteMaskParameterProxy")]
        public static extern void delete_ISatelliteMaskParameterProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ISatelliteMaskParameterTrackBeiDouProxy")]
        public static extern void delete_ISatelliteMaskParameterTrackBeiDouProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ISatelliteMaskParameterTrackGalileoProxy")]
        public static extern void delete_ISatelliteMaskParameterTrackGalileoProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ISatelliteMaskParameterTrackGLONASSProxy")]
        public static extern void delete_ISatelliteMaskParameterTrackGLONASSProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ISatelliteMaskParameterTrackGPSProxy")]
        public static extern void delete_ISatelliteMaskParameterTrackGPSProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ISatelliteMaskParameterTrackQZSSProxy")]
        public static extern void delete_ISatelliteMaskParameterTrackQZSSProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ISatelliteMaskParameterVector")]
        public static extern void delete_ISatelliteMaskParameterVector(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_IStaticSingleSurveyLogSessionProxy")]
        public static extern void delete_IStaticSingleSurveyLogSessionProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ISurveyLogSessionProxy")]
        public static extern void delete_ISurveyLogSessionProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ReferenceStationProxy")]
        public static extern void delete_ReferenceStationProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_ReferenceStationUpdateProxy")]
        public static extern void delete_ReferenceStationUpdateProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_RTKConnectionStatusUpdateProxy")]
        public static extern void delete_RTKConnectionStatusUpdateProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_delete_RTKFeatureTypeVector")]
        public static extern void delete_RTKFeatureTypeVector(HandleRef jarg1);

        /// <summary>
        /// The _Dispose naming differs from the delete_ pattern; the string must match the export
        /// as written.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_DeleteFilesProgressProxy_Dispose")]
        public static extern void DeleteFilesProgressProxy_Dispose(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_DeleteFilesProgressProxy_getProgress")]
        public static extern int DeleteFilesProgressProxy_getProgress(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_DeleteFilesProgressProxy_setProgress")]
        public static extern void DeleteFilesProgressProxy_setProgress(HandleRef jarg1, int jarg2);

        /// <summary>
        /// Same _Dispose naming as the neighbouring update proxies.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_DialInStatusUpdateProxy_Dispose")]
        public static extern void DialInStatusUpdateProxy_Dispose(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_DialInStatusUpdateProxy_getStatus")]
        public static extern int DialInStatusUpdateProxy_getStatus(HandleRef jarg1);

        /// <summary>
        /// Like the other free exports in this group, it has no class name in its export, so the
        /// HandleRef argument alone says which object is meant.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_getAntennaID")]
        public static extern int getAntennaID(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_getAntennaInternal")]
        public static extern IntPtr getAntennaInternal(HandleRef jarg1);

        /// <summary>
        /// This export has no class prefix in its name, so it is matched only by the exact
        /// EntryPoint text. The returned string is copied and the native buffer freed by the
        /// marshaller.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_getAntennaSerialNumber")]
        public static extern string getAntennaSerialNumber(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_getAntennaType")]
        public static extern int getAntennaType(HandleRef jarg1);

        /// <summary>
        /// This free export returns 64 bits; no class prefix appears in its name, so only the exact
        /// EntryPoint finds it.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_getAvailableMemoryBytes")]
        public static extern long getAvailableMemoryBytes(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_getCoordinates")]
        public static extern IntPtr getCoordinates(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_getCorrectionAge")]
        public static extern double getCorrectionAge(HandleRef jarg1);

        /// <summary>
        /// The export named in EntryPoint and the managed method name differ. Binding follows
        /// EntryPoint alone, so renaming the method changes nothing, but editing the EntryPoint
        /// string points the call at a different export. The int argument crosses as a 32-bit
        /// value, and the result is a raw pointer with no ownership attached.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_hf")]
        public static extern IntPtr CSharp_new_XFillStateUpdateProxy(int jarg1);

        /// <summary>
        /// As with the neighbouring declarations, the export name says nothing about what it
        /// returns. A wrong EntryPoint that happens to name another export with a compatible
        /// signature would load and run without any error and return an unrelated value. The state
        /// arrives as a plain int and must match the managed enum numerically.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_hg")]
        public static extern int CSharp_XFillStateUpdateProxy_getState(HandleRef jarg1);

        /// <summary>
        /// Must run exactly once per owned pointer; a second call on the same pointer frees native
        /// memory twice. Because the export name carries no type information, the managed name is
        /// the only place that records which object kind this deletes.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_hh")]
        public static extern void CSharp_delete_XFillStateUpdateProxy(HandleRef jarg1);

        /// <summary>
        /// Relies on the EntryPoint string, not the method name, to reach the right export. Two
        /// declarations pointing at the same export by mistake would both bind without complaint,
        /// and the error would show only at run time.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_hi")]
        public static extern IntPtr CSharp_new_XFillRTXStateUpdateProxy(int jarg1);

        /// <summary>
        /// The state is copied out as an int by value, so the result needs no cleanup and stays
        /// usable after the native object is deleted.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_hj")]
        public static extern int CSharp_XFillRTXStateUpdateProxy_getState(HandleRef jarg1);

        /// <summary>
        /// Deleting twice, or deleting a pointer the native side still owns, is undefined behaviour
        /// in native code. The HandleRef keeps the owning wrapper reachable only until this call
        /// returns.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_hk")]
        public static extern void CSharp_delete_XFillRTXStateUpdateProxy(HandleRef jarg1);

        /// <summary>
        /// The export has no class-specific prefix after CSharp_ beyond its type name, and the
        /// managed name drops the CSharp_ prefix; binding still goes through EntryPoint.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IAntennaInternal_SWIGUpcast")]
        public static extern IntPtr IAntennaInternal_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IAvailableMemory_SWIGUpcast")]
        public static extern IntPtr IAvailableMemory_SWIGUpcast(IntPtr jarg1);

        /// <summary>
        /// Registration does not keep the managed listener alive; the caller holds it until the
        /// matching remove call.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecElectronicBubbleProxy_addElectronicBubbleStateListener")]
        public static extern void IBrasatecElectronicBubbleProxy_addElectronicBubbleStateListener(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecElectronicBubbleProxy_addTiltValuesListener")]
        public static extern void IBrasatecElectronicBubbleProxy_addTiltValuesListener(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecElectronicBubbleProxy_getBrasatecElectronicBubble")]
        public static extern IntPtr IBrasatecElectronicBubbleProxy_getBrasatecElectronicBubble(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecElectronicBubbleProxy_getCalibrationAgeInformation")]
        public static extern IntPtr IBrasatecElectronicBubbleProxy_getCalibrationAgeInformation(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecElectronicBubbleProxy_getElectronicBubbleState")]
        public static extern int IBrasatecElectronicBubbleProxy_getElectronicBubbleState(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecElectronicBubbleProxy_getTiltValues")]
        public static extern IntPtr IBrasatecElectronicBubbleProxy_getTiltValues(HandleRef jarg1);

        /// <summary>
        /// Pass the same listener object given to the add call, and keep it alive until this
        /// returns.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecElectronicBubbleProxy_removeElectronicBubbleStateListener")]
        public static extern void IBrasatecElectronicBubbleProxy_removeElectronicBubbleStateListener(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecElectronicBubbleProxy_removeTiltValuesListener")]
        public static extern void IBrasatecElectronicBubbleProxy_removeTiltValuesListener(HandleRef jarg1, HandleRef jarg2);

        /// <summary>
        /// The limit is a signed int; a negative value reaches native code as written.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecElectronicBubbleProxy_setCalibrationAgeLimit")]
        public static extern void IBrasatecElectronicBubbleProxy_setCalibrationAgeLimit(HandleRef jarg1, int jarg2);

        /// <summary>
        /// The parameterless overload; its export is separate from the _1 form with the int
        /// argument.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecElectronicBubbleProxy_startStreamingTiltValues__SWIG_0")]
        public static extern void IBrasatecElectronicBubbleProxy_startStreamingTiltValues__SWIG_0(HandleRef jarg1);

        /// <summary>
        /// The _1 overload takes an extra int, while _0 takes none. The suffix chooses the export,
        /// so swapping the EntryPoint strings would pass an argument to a function expecting none.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecElectronicBubbleProxy_startStreamingTiltValues__SWIG_1")]
        public static extern void IBrasatecElectronicBubbleProxy_startStreamingTiltValues__SWIG_1(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecElectronicBubbleProxy_stopStreamingTiltValues")]
        public static extern void IBrasatecElectronicBubbleProxy_stopStreamingTiltValues(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecElectronicBubbleProxy_SWIGUpcast")]
        public static extern IntPtr IBrasatecElectronicBubbleProxy_SWIGUpcast(IntPtr jarg1);

        /// <summary>
        /// The listener must outlive its registration, since native code keeps only a pointer to
        /// it.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecNmeaOutputProxy_addNmeaOutputListener")]
        public static extern void IBrasatecNmeaOutputProxy_addNmeaOutputListener(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecNmeaOutputProxy_configureNmeaOutput")]
        public static extern void IBrasatecNmeaOutputProxy_configureNmeaOutput(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecNmeaOutputProxy_createNmeaOutputSettings")]
        public static extern IntPtr IBrasatecNmeaOutputProxy_createNmeaOutputSettings(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecNmeaOutputProxy_getBrasatecNmeaOutput")]
        public static extern IntPtr IBrasatecNmeaOutputProxy_getBrasatecNmeaOutput(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecNmeaOutputProxy_listSupportedNmeaDevicePort")]
        public static extern IntPtr IBrasatecNmeaOutputProxy_listSupportedNmeaDevicePort(HandleRef jarg1);

        /// <summary>
        /// After this returns, no further output callbacks should reach the listener, but the
        /// delegate must stay alive until then.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecNmeaOutputProxy_removeNmeaOutputListener")]
        public static extern void IBrasatecNmeaOutputProxy_removeNmeaOutputListener(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecNmeaOutputProxy_SWIGUpcast")]
        public static extern IntPtr IBrasatecNmeaOutputProxy_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecOptionCodeProxy_getBrasatecOptionCode")]
        public static extern IntPtr IBrasatecOptionCodeProxy_getBrasatecOptionCode(HandleRef jarg1);

        /// <summary>
        /// The option code is converted to ANSI before the call. Characters outside that code page
        /// are replaced during conversion, so such a code reaches native code altered.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecOptionCodeProxy_installOptionCode")]
        public static extern void IBrasatecOptionCodeProxy_installOptionCode(HandleRef jarg1, string jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecOptionCodeProxy_SWIGUpcast")]
        public static extern IntPtr IBrasatecOptionCodeProxy_SWIGUpcast(IntPtr jarg1);

        /// <summary>
        /// The position listener's lifetime is the caller's job from this call until the remove
        /// call below.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecPositioningProxy_addPositionListener")]
        public static extern void IBrasatecPositioningProxy_addPositionListener(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecPositioningProxy_addStreamingStateChangedListener")]
        public static extern void IBrasatecPositioningProxy_addStreamingStateChangedListener(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecPositioningProxy_createPositioningParameter")]
        public static extern IntPtr IBrasatecPositioningProxy_createPositioningParameter(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecPositioningProxy_getBrasatecPositioning")]
        public static extern IntPtr IBrasatecPositioningProxy_getBrasatecPositioning(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecPositioningProxy_listSupportedPositioningParameterTypes")]
        public static extern IntPtr IBrasatecPositioningProxy_listSupportedPositioningParameterTypes(HandleRef jarg1);

        /// <summary>
        /// Remove with the same object that was added.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecPositioningProxy_removePositionListener")]
        public static extern void IBrasatecPositioningProxy_removePositionListener(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecPositioningProxy_removeStreamingStateChangedListener")]
        public static extern void IBrasatecPositioningProxy_removeStreamingStateChangedListener(HandleRef jarg1, HandleRef jarg2);

        /// <summary>
        /// The settings object is protected only for the duration of the call; if the native side
        /// keeps a pointer, the wrapper must be kept too.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecPositioningProxy_startPositioning")]
        public static extern void IBrasatecPositioningProxy_startPositioning(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecPositioningProxy_stopPositioning")]
        public static extern void IBrasatecPositioningProxy_stopPositioning(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecPositioningProxy_SWIGUpcast")]
        public static extern IntPtr IBrasatecPositioningProxy_SWIGUpcast(IntPtr jarg1);

        /// <summary>
        /// The HandleRef guarantees reachability only during this call; registration itself holds
        /// nothing on the managed side.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecRTKSurveyProxy_addCorrectionDataReceivedListener")]
        public static extern void IBrasatecRTKSurveyProxy_addCorrectionDataReceivedListener(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecRTKSurveyProxy_addReferenceStationListener")]
        public static extern void IBrasatecRTKSurveyProxy_addReferenceStationListener(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecRTKSurveyProxy_addRTCMOnlineTransformationListener")]
        public static extern void IBrasatecRTKSurveyProxy_addRTCMOnlineTransformationListener(HandleRef jarg1, HandleRef jarg2);

        /// <summary>
        /// The survey state listener must stay alive while registered.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecRTKSurveyProxy_addSurveyStateListener")]
        public static extern void IBrasatecRTKSurveyProxy_addSurveyStateListener(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecRTKSurveyProxy_addXFillRTXStateListener")]
        public static extern void IBrasatecRTKSurveyProxy_addXFillRTXStateListener(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecRTKSurveyProxy_addXFillStateListener")]
        public static extern void IBrasatecRTKSurveyProxy_addXFillStateListener(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecRTKSurveyProxy_cancelStartSurvey")]
        public static extern void IBrasatecRTKSurveyProxy_cancelStartSurvey(HandleRef jarg1);

        /// <summary>
        /// The int selects the kind of source to create; an unsupported value is passed to native
        /// code unchanged.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecRTKSurveyProxy_createCorrectionDataSource")]
        public static extern IntPtr IBrasatecRTKSurveyProxy_createCorrectionDataSource(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecRTKSurveyProxy_createLinkParameter")]
        public static extern IntPtr IBrasatecRTKSurveyProxy_createLinkParameter(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecRTKSurveyProxy_createRTKFeature")]
        public static extern IntPtr IBrasatecRTKSurveyProxy_createRTKFeature(HandleRef jarg1, int jarg2);

        /// <summary>
        /// The source kind is an int; nothing here checks it against the supported list.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecRTKSurveyProxy_disconnectCorrectionSource")]
        public static extern void IBrasatecRTKSurveyProxy_disconnectCorrectionSource(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecRTKSurveyProxy_endSurvey")]
        public static extern void IBrasatecRTKSurveyProxy_endSurvey(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecRTKSurveyProxy_getBrasatecRTKSurvey")]
        public static extern IntPtr IBrasatecRTKSurveyProxy_getBrasatecRTKSurvey(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecRTKSurveyProxy_getSurveyState")]
        public static extern int IBrasatecRTKSurveyProxy_getSurveyState(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecRTKSurveyProxy_getXFillRTXState")]
        public static extern int IBrasatecRTKSurveyProxy_getXFillRTXState(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecRTKSurveyProxy_getXFillState")]
        public static extern int IBrasatecRTKSurveyProxy_getXFillState(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecRTKSurveyProxy_listSupportedCorrectionDataSourceTypes")]
        public static extern IntPtr IBrasatecRTKSurveyProxy_listSupportedCorrectionDataSourceTypes(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecRTKSurveyProxy_listSupportedLinkParameterTypes")]
        public static extern IntPtr IBrasatecRTKSurveyProxy_listSupportedLinkParameterTypes(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecRTKSurveyProxy_listSupportedRTKFeatureTypes")]
        public static extern IntPtr IBrasatecRTKSurveyProxy_listSupportedRTKFeatureTypes(HandleRef jarg1, int jarg2);

        /// <summary>
        /// Pairs with the add call above; the listener must still be alive when this runs.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecRTKSurveyProxy_removeCorrectionDataReceivedListener")]
        public static extern void IBrasatecRTKSurveyProxy_removeCorrectionDataReceivedListener(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecRTKSurveyProxy_removeReferenceStationListener")]
        public static extern void IBrasatecRTKSurveyProxy_removeReferenceStationListener(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecRTKSurveyProxy_removeRTCMOnlineTransformationListener")]
        public static extern void IBrasatecRTKSurveyProxy_removeRTCMOnlineTransformationListener(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecRTKSurveyProxy_removeSurveyStateListener")]
        public static extern void IBrasatecRTKSurveyProxy_removeSurveyStateListener(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecRTKSurveyProxy_removeXFillRTXStateListener")]
        public static extern void IBrasatecRTKSurveyProxy_removeXFillRTXStateListener(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecRTKSurveyProxy_removeXFillStateListener")]
        public static extern void IBrasatecRTKSurveyProxy_removeXFillStateListener(HandleRef jarg1, HandleRef jarg2);

        /// <summary>
        /// The settings are borrowed for the call through a HandleRef; their wrapper is not kept
        /// alive afterwards by this declaration.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecRTKSurveyProxy_startSurvey")]
        public static extern void IBrasatecRTKSurveyProxy_startSurvey(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecRTKSurveyProxy_SWIGUpcast")]
        public static extern IntPtr IBrasatecRTKSurveyProxy_SWIGUpcast(IntPtr jarg1);

        /// <summary>
        /// The satellite listener must stay referenced until it is removed.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecSatellitesProxy_addSatelliteUpdateListener")]
        public static extern void IBrasatecSatellitesProxy_addSatelliteUpdateListener(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecSatellitesProxy_createSatelliteMaskParameter")]
        public static extern IntPtr IBrasatecSatellitesProxy_createSatelliteMaskParameter(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecSatellitesProxy_getBrasatecSatellites")]
        public static extern IntPtr IBrasatecSatellitesProxy_getBrasatecSatellites(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecSatellitesProxy_getSatelliteMask")]
        public static extern IntPtr IBrasatecSatellitesProxy_getSatelliteMask(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecSatellitesProxy_listSupportedSatelliteMaskParameterTypes")]
        public static extern IntPtr IBrasatecSatellitesProxy_listSupportedSatelliteMaskParameterTypes(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecSatellitesProxy_listSupportedSatelliteTypes")]
        public static extern IntPtr IBrasatecSatellitesProxy_listSupportedSatelliteTypes(HandleRef jarg1);

        /// <summary>
        /// Remove with the same listener that was added.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecSatellitesProxy_removeSatelliteUpdateListener")]
        public static extern void IBrasatecSatellitesProxy_removeSatelliteUpdateListener(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecSatellitesProxy_resetSatelliteTracking")]
        public static extern void IBrasatecSatellitesProxy_resetSatelliteTracking(HandleRef jarg1);

        /// <summary>
        /// The satellite is passed by HandleRef and the flag as a 4-byte BOOL; the HandleRef keeps
        /// the satellite wrapper alive only during this call.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecSatellitesProxy_setSatelliteEnabled")]
        public static extern void IBrasatecSatellitesProxy_setSatelliteEnabled(HandleRef jarg1, HandleRef jarg2, bool jarg3);

        /// <summary>
        /// The mask is borrowed through a HandleRef only for the duration of the call.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecSatellitesProxy_setSatelliteMask")]
        public static extern void IBrasatecSatellitesProxy_setSatelliteMask(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecSatellitesProxy_startSatelliteStreaming")]
        public static extern void IBrasatecSatellitesProxy_startSatelliteStreaming(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecSatellitesProxy_stopSatelliteStreaming")]
        public static extern void IBrasatecSatellitesProxy_stopSatelliteStreaming(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecSatellitesProxy_SWIGUpcast")]
        public static extern IntPtr IBrasatecSatellitesProxy_SWIGUpcast(IntPtr jarg1);

        /// <summary>
        /// Both the service object and the session info are protected only while this call runs.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecSessionInfoProxy_deleteSession")]
        public static extern void IBrasatecSessionInfoProxy_deleteSession(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecSessionInfoProxy_getBrasatecSessionInfo")]
        public static extern IntPtr IBrasatecSessionInfoProxy_getBrasatecSessionInfo(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecSessionInfoProxy_readSessionList")]
        public static extern IntPtr IBrasatecSessionInfoProxy_readSessionList(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecSessionInfoProxy_SWIGUpcast")]
        public static extern IntPtr IBrasatecSessionInfoProxy_SWIGUpcast(IntPtr jarg1);

        /// <summary>
        /// Same listener lifetime rule as for the positioning proxy.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecTiltedMeasurementProxy_addPositionListener")]
        public static extern void IBrasatecTiltedMeasurementProxy_addPositionListener(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecTiltedMeasurementProxy_addStreamingStateChangedListener")]
        public static extern void IBrasatecTiltedMeasurementProxy_addStreamingStateChangedListener(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecTiltedMeasurementProxy_getBrasatecTiltedMeasurement")]
        public static extern IntPtr IBrasatecTiltedMeasurementProxy_getBrasatecTiltedMeasurement(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecTiltedMeasurementProxy_getTiltSensorCalibrationState")]
        public static extern int IBrasatecTiltedMeasurementProxy_getTiltSensorCalibrationState(HandleRef jarg1);

        /// <summary>
        /// Pass the same listener that was added.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecTiltedMeasurementProxy_removePositionListener")]
        public static extern void IBrasatecTiltedMeasurementProxy_removePositionListener(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecTiltedMeasurementProxy_removeStreamingStateChangedListener")]
        public static extern void IBrasatecTiltedMeasurementProxy_removeStreamingStateChangedListener(HandleRef jarg1, HandleRef jarg2);

        /// <summary>
        /// The double argument crosses unchanged, bit for bit, with no unit conversion.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecTiltedMeasurementProxy_startPositioning")]
        public static extern void IBrasatecTiltedMeasurementProxy_startPositioning(HandleRef jarg1, double jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecTiltedMeasurementProxy_stopPositioning")]
        public static extern void IBrasatecTiltedMeasurementProxy_stopPositioning(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IBrasatecTiltedMeasurementProxy_SWIGUpcast")]
        public static extern IntPtr IBrasatecTiltedMeasurementProxy_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICoordinateObservation_SWIGUpcast")]
        public static extern IntPtr ICoordinateObservation_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionAgeObservation_SWIGUpcast")]
        public static extern IntPtr ICorrectionAgeObservation_SWIGUpcast(IntPtr jarg1);

        /// <summary>
        /// The delegate passed here is the only route from native code into managed code for this
        /// listener. If it is collected while the listener is still registered with a survey, the
        /// next data-received event crashes the process.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataReceivedListenerProxy_director_connect")]
        public static extern void ICorrectionDataReceivedListenerProxy_director_connect(HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.ICorrectionDataReceivedListenerProxy.SwigDelegateICorrectionDataReceivedListenerProxy_0 jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataReceivedListenerProxy_onCorrectionDataReceivedUpdate")]
        public static extern void ICorrectionDataReceivedListenerProxy_onCorrectionDataReceivedUpdate(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSource_getCorrectionDataSourceAdvanced")]
        public static extern IntPtr ICorrectionDataSource_getCorrectionDataSourceAdvanced(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSource_getCorrectionDataSourceBaseSettings")]
        public static extern IntPtr ICorrectionDataSource_getCorrectionDataSourceBaseSettings(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSource_getCorrectionDataSourceBluetoothBaseSettings")]
        public static extern IntPtr ICorrectionDataSource_getCorrectionDataSourceBluetoothBaseSettings(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSource_getCorrectionDataSourceBluetoothRoverSettings")]
        public static extern IntPtr ICorrectionDataSource_getCorrectionDataSourceBluetoothRoverSettings(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSource_getCorrectionDataSourceBrimetoHubSettings")]
        public static extern IntPtr ICorrectionDataSource_getCorrectionDataSourceBrimetoHubSettings(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSource_getCorrectionDataSourceDirectIPBaseSettings")]
        public static extern IntPtr ICorrectionDataSource_getCorrectionDataSourceDirectIPBaseSettings(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSource_getCorrectionDataSourceDirectIPSettings")]
        public static extern IntPtr ICorrectionDataSource_getCorrectionDataSourceDirectIPSettings(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSource_getCorrectionDataSourceGSMBaseSettings")]
        public static extern IntPtr ICorrectionDataSource_getCorrectionDataSourceGSMBaseSettings(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSource_getCorrectionDataSourceGSMInternalSettings")]
        public static extern IntPtr ICorrectionDataSource_getCorrectionDataSourceGSMInternalSettings(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSource_getCorrectionDataSourceNTRIPSettings")]
        public static extern IntPtr ICorrectionDataSource_getCorrectionDataSourceNTRIPSettings(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSource_getCorrectionDataSourceNTRIPWithVRSPositionSettings")]
        public static extern IntPtr ICorrectionDataSource_getCorrectionDataSourceNTRIPWithVRSPositionSettings(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSource_getCorrectionDataSourceRadioBaseSettings")]
        public static extern IntPtr ICorrectionDataSource_getCorrectionDataSourceRadioBaseSettings(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSource_getCorrectionDataSourceRadioRoverSettings")]
        public static extern IntPtr ICorrectionDataSource_getCorrectionDataSourceRadioRoverSettings(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSource_getCorrectionDataSourceRTXViaIpSettings")]
        public static extern IntPtr ICorrectionDataSource_getCorrectionDataSourceRTXViaIpSettings(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSource_getCorrectionDataSourceRTXViaSatelliteSettings")]
        public static extern IntPtr ICorrectionDataSource_getCorrectionDataSourceRTXViaSatelliteSettings(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSource_getCorrectionDataSourceSBASSettings")]
        public static extern IntPtr ICorrectionDataSource_getCorrectionDataSourceSBASSettings(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSource_getCorrectionDataSourceTCPSettings")]
        public static extern IntPtr ICorrectionDataSource_getCorrectionDataSourceTCPSettings(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceAdvancedProxy_getDataFormat")]
        public static extern int ICorrectionDataSourceAdvancedProxy_getDataFormat(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceAdvancedProxy_listSupportedCorrectionDataFormats")]
        public static extern IntPtr ICorrectionDataSourceAdvancedProxy_listSupportedCorrectionDataFormats(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceAdvancedProxy_setDataFormat")]
        public static extern void ICorrectionDataSourceAdvancedProxy_setDataFormat(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceAdvancedProxy_SWIGUpcast")]
        public static extern IntPtr ICorrectionDataSourceAdvancedProxy_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceBaseSettingsProxy_getAntennaHeight")]
        public static extern double ICorrectionDataSourceBaseSettingsProxy_getAntennaHeight(HandleRef jarg1);

        /// <summary>
        /// The marshaller assumes ownership of the returned pointer and frees it after copying, so
        /// the native getter must not return a pointer into storage it keeps.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceBaseSettingsProxy_getCode")]
        public static extern string ICorrectionDataSourceBaseSettingsProxy_getCode(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceBaseSettingsProxy_getCoordinates")]
        public static extern IntPtr ICorrectionDataSourceBaseSettingsProxy_getCoordinates(HandleRef jarg1);

        /// <summary>
        /// Same ownership rule as the other string returns: the native side gives up the buffer,
        /// and the marshaller releases it.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceBaseSettingsProxy_getName")]
        public static extern string ICorrectionDataSourceBaseSettingsProxy_getName(HandleRef jarg1);

        /// <summary>
        /// Station indexes cross as 16-bit signed values, from -32,768 to 32,767. A larger managed
        /// int has to be cast, and the cast wraps: 40,000 becomes 40,000 - 65,536 = -25,536.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceBaseSettingsProxy_getStationIndex")]
        public static extern short ICorrectionDataSourceBaseSettingsProxy_getStationIndex(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceBaseSettingsProxy_setAntennaHeight")]
        public static extern void ICorrectionDataSourceBaseSettingsProxy_setAntennaHeight(HandleRef jarg1, double jarg2);

        /// <summary>
        /// The string is valid only for the duration of the call on the native side.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceBaseSettingsProxy_setCode")]
        public static extern void ICorrectionDataSourceBaseSettingsProxy_setCode(HandleRef jarg1, string jarg2);

        /// <summary>
        /// The coordinates object is protected only during the call.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceBaseSettingsProxy_setCoordinates")]
        public static extern void ICorrectionDataSourceBaseSettingsProxy_setCoordinates(HandleRef jarg1, HandleRef jarg2);

        /// <summary>
        /// A null name is passed as a null pointer, not as an empty string; the native setter
        /// decides what that means.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceBaseSettingsProxy_setName")]
        public static extern void ICorrectionDataSourceBaseSettingsProxy_setName(HandleRef jarg1, string jarg2);

        /// <summary>
        /// The short parameter truncates silently when a wider value is cast to it, as in the
        /// getter above.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceBaseSettingsProxy_setStationIndex")]
        public static extern void ICorrectionDataSourceBaseSettingsProxy_setStationIndex(HandleRef jarg1, short jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceBaseSettingsProxy_SWIGUpcast")]
        public static extern IntPtr ICorrectionDataSourceBaseSettingsProxy_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceBluetoothBaseSettingsProxy_SWIGUpcast")]
        public static extern IntPtr ICorrectionDataSourceBluetoothBaseSettingsProxy_SWIGUpcast(IntPtr jarg1);

        /// <summary>
        /// 16-bit signed, like the other station indexes.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceBluetoothRoverSettingsProxy_getBaseStationIndex")]
        public static extern short ICorrectionDataSourceBluetoothRoverSettingsProxy_getBaseStationIndex(HandleRef jarg1);

        /// <summary>
        /// The address comes back as an ANSI string copy; a null pointer gives null.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceBluetoothRoverSettingsProxy_getBluetoothAddress")]
        public static extern string ICorrectionDataSourceBluetoothRoverSettingsProxy_getBluetoothAddress(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceBluetoothRoverSettingsProxy_loadBluetoothDevices")]
        public static extern IntPtr ICorrectionDataSourceBluetoothRoverSettingsProxy_loadBluetoothDevices(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceBluetoothRoverSettingsProxy_reconnectBluetoothDevice")]
        public static extern void ICorrectionDataSourceBluetoothRoverSettingsProxy_reconnectBluetoothDevice(HandleRef jarg1);

        /// <summary>
        /// A managed int must be cast to short here; values above 32,767 wrap to negative numbers.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceBluetoothRoverSettingsProxy_setBaseStationIndex")]
        public static extern void ICorrectionDataSourceBluetoothRoverSettingsProxy_setBaseStationIndex(HandleRef jarg1, short jarg2);

        /// <summary>
        /// The address text is converted to ANSI and freed after the call returns.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceBluetoothRoverSettingsProxy_setBluetoothAddress")]
        public static extern void ICorrectionDataSourceBluetoothRoverSettingsProxy_setBluetoothAddress(HandleRef jarg1, string jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceBluetoothRoverSettingsProxy_SWIGUpcast")]
        public static extern IntPtr ICorrectionDataSourceBluetoothRoverSettingsProxy_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceBluetoothSettingsProxy_SWIGUpcast")]
        public static extern IntPtr ICorrectionDataSourceBluetoothSettingsProxy_SWIGUpcast(IntPtr jarg1);

        /// <summary>
        /// A connection state listener added here must be kept alive by the caller until it is
        /// removed.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceBrimetoHubSettingsProxy_addConnectionStateListener")]
        public static extern void ICorrectionDataSourceBrimetoHubSettingsProxy_addConnectionStateListener(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceBrimetoHubSettingsProxy_getLocalCorrectionDataFormat")]
        public static extern int ICorrectionDataSourceBrimetoHubSettingsProxy_getLocalCorrectionDataFormat(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceBrimetoHubSettingsProxy_getLocalCorrectionType")]
        public static extern int ICorrectionDataSourceBrimetoHubSettingsProxy_getLocalCorrectionType(HandleRef jarg1);

        /// <summary>
        /// The mount point text is copied into managed memory; later changes on the native side are
        /// not reflected in a string already read.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceBrimetoHubSettingsProxy_getLocalMountPoint")]
        public static extern string ICorrectionDataSourceBrimetoHubSettingsProxy_getLocalMountPoint(HandleRef jarg1);

        /// <summary>
        /// The password is returned as an ordinary managed string copy, decoded as ANSI.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceBrimetoHubSettingsProxy_getLocalPassword")]
        public static extern string ICorrectionDataSourceBrimetoHubSettingsProxy_getLocalPassword(HandleRef jarg1);

        /// <summary>
        /// The server address crosses as ANSI text; null stays null.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceBrimetoHubSettingsProxy_getLocalServerAddress")]
        public static extern string ICorrectionDataSourceBrimetoHubSettingsProxy_getLocalServerAddress(HandleRef jarg1);

        /// <summary>
        /// The port is a signed 32-bit int. Valid TCP ports run from 0 to 65,535, and nothing at
        /// this boundary rejects values outside that range.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceBrimetoHubSettingsProxy_getLocalServerPort")]
        public static extern int ICorrectionDataSourceBrimetoHubSettingsProxy_getLocalServerPort(HandleRef jarg1);

        /// <summary>
        /// Copied out like the other string getters; the native buffer is freed by the marshaller.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceBrimetoHubSettingsProxy_getLocalUser")]
        public static extern string ICorrectionDataSourceBrimetoHubSettingsProxy_getLocalUser(HandleRef jarg1);

        /// <summary>
        /// Any nonzero native result reads as true.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceBrimetoHubSettingsProxy_getUseLocalSettings")]
        public static extern bool ICorrectionDataSourceBrimetoHubSettingsProxy_getUseLocalSettings(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceBrimetoHubSettingsProxy_getUseRTXFallBack")]
        public static extern bool ICorrectionDataSourceBrimetoHubSettingsProxy_getUseRTXFallBack(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceBrimetoHubSettingsProxy_getUseSurveyMonitor")]
        public static extern bool ICorrectionDataSourceBrimetoHubSettingsProxy_getUseSurveyMonitor(HandleRef jarg1);

        /// <summary>
        /// The listener must still be alive when this call runs.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceBrimetoHubSettingsProxy_removeConnectionStateListener")]
        public static extern void ICorrectionDataSourceBrimetoHubSettingsProxy_removeConnectionStateListener(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceBrimetoHubSettingsProxy_setLocalCorrectionDataFormat")]
        public static extern void ICorrectionDataSourceBrimetoHubSettingsProxy_setLocalCorrectionDataFormat(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceBrimetoHubSettingsProxy_setLocalCorrectionType")]
        public static extern void ICorrectionDataSourceBrimetoHubSettingsProxy_setLocalCorrectionType(HandleRef jarg1, int jarg2);

        /// <summary>
        /// The temporary buffer holding the mount point is released when the call returns, so the
        /// native side must copy it.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceBrimetoHubSettingsProxy_setLocalMountPoint")]
        public static extern void ICorrectionDataSourceBrimetoHubSettingsProxy_setLocalMountPoint(HandleRef jarg1, string jarg2);

        /// <summary>
        /// The password is converted to ANSI, so characters outside the current code page are
        /// replaced and the device receives a different password.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceBrimetoHubSettingsProxy_setLocalPassword")]
        public static extern void ICorrectionDataSourceBrimetoHubSettingsProxy_setLocalPassword(HandleRef jarg1, string jarg2);

        /// <summary>
        /// The server address is passed as an ANSI copy that lasts only for this call.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceBrimetoHubSettingsProxy_setLocalServerAddress")]
        public static extern void ICorrectionDataSourceBrimetoHubSettingsProxy_setLocalServerAddress(HandleRef jarg1, string jarg2);

        /// <summary>
        /// An out-of-range port such as 70,000 passes through the marshaller unchanged.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceBrimetoHubSettingsProxy_setLocalServerPort")]
        public static extern void ICorrectionDataSourceBrimetoHubSettingsProxy_setLocalServerPort(HandleRef jarg1, int jarg2);

        /// <summary>
        /// A null user becomes a null pointer on the native side.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceBrimetoHubSettingsProxy_setLocalUser")]
        public static extern void ICorrectionDataSourceBrimetoHubSettingsProxy_setLocalUser(HandleRef jarg1, string jarg2);

        /// <summary>
        /// The managed bool crosses as 0 or 1 in a 4-byte BOOL.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceBrimetoHubSettingsProxy_setUseLocalSettings")]
        public static extern void ICorrectionDataSourceBrimetoHubSettingsProxy_setUseLocalSettings(HandleRef jarg1, bool jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceBrimetoHubSettingsProxy_setUseRTXFallBack")]
        public static extern void ICorrectionDataSourceBrimetoHubSettingsProxy_setUseRTXFallBack(HandleRef jarg1, bool jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceBrimetoHubSettingsProxy_setUseSurveyMonitor")]
        public static extern void ICorrectionDataSourceBrimetoHubSettingsProxy_setUseSurveyMonitor(HandleRef jarg1, bool jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceBrimetoHubSettingsProxy_SWIGUpcast")]
        public static extern IntPtr ICorrectionDataSourceBrimetoHubSettingsProxy_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceDirectIPBaseSettingsProxy_SWIGUpcast")]
        public static extern IntPtr ICorrectionDataSourceDirectIPBaseSettingsProxy_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceDirectIPSettingsProxy_SWIGUpcast")]
        public static extern IntPtr ICorrectionDataSourceDirectIPSettingsProxy_SWIGUpcast(IntPtr jarg1);

        /// <summary>
        /// The dial-in listener's lifetime is the caller's job while it is registered.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceGSMBaseSettingsProxy_addDialInStatusListener")]
        public static extern void ICorrectionDataSourceGSMBaseSettingsProxy_addDialInStatusListener(HandleRef jarg1, HandleRef jarg2);

        /// <summary>
        /// The command string is returned as a copy; characters outside the ANSI code page do not
        /// round-trip.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceGSMBaseSettingsProxy_getDialCommand")]
        public static extern string ICorrectionDataSourceGSMBaseSettingsProxy_getDialCommand(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceGSMBaseSettingsProxy_getDialInitCommand")]
        public static extern string ICorrectionDataSourceGSMBaseSettingsProxy_getDialInitCommand(HandleRef jarg1);

        /// <summary>
        /// The number is text, not a numeric type, so leading zeros and symbols survive the
        /// crossing unchanged.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceGSMBaseSettingsProxy_getDialInNumber")]
        public static extern string ICorrectionDataSourceGSMBaseSettingsProxy_getDialInNumber(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceGSMBaseSettingsProxy_removeDialInStatusListener")]
        public static extern void ICorrectionDataSourceGSMBaseSettingsProxy_removeDialInStatusListener(HandleRef jarg1, HandleRef jarg2);

        /// <summary>
        /// The dial command is copied to a temporary buffer; native code must not keep the pointer
        /// after returning.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceGSMBaseSettingsProxy_setDialCommand")]
        public static extern void ICorrectionDataSourceGSMBaseSettingsProxy_setDialCommand(HandleRef jarg1, string jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceGSMBaseSettingsProxy_setDialInitCommand")]
        public static extern void ICorrectionDataSourceGSMBaseSettingsProxy_setDialInitCommand(HandleRef jarg1, string jarg2);

        /// <summary>
        /// The number is passed as text and kept as written, leading zeros included.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceGSMBaseSettingsProxy_setDialInNumber")]
        public static extern void ICorrectionDataSourceGSMBaseSettingsProxy_setDialInNumber(HandleRef jarg1, string jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceGSMBaseSettingsProxy_SWIGUpcast")]
        public static extern IntPtr ICorrectionDataSourceGSMBaseSettingsProxy_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceGSMInternalSettingsProxy_SWIGUpcast")]
        public static extern IntPtr ICorrectionDataSourceGSMInternalSettingsProxy_SWIGUpcast(IntPtr jarg1);

        /// <summary>
        /// The mount point is read back as ANSI; a null pointer gives a null string.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceNTRIPSettingsProxy_getMountPoint")]
        public static extern string ICorrectionDataSourceNTRIPSettingsProxy_getMountPoint(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceNTRIPSettingsProxy_getPassword")]
        public static extern string ICorrectionDataSourceNTRIPSettingsProxy_getPassword(HandleRef jarg1);

        /// <summary>
        /// The user name is copied out on each call.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceNTRIPSettingsProxy_getUser")]
        public static extern string ICorrectionDataSourceNTRIPSettingsProxy_getUser(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceNTRIPSettingsProxy_removeMountPointRequestCallback")]
        public static extern void ICorrectionDataSourceNTRIPSettingsProxy_removeMountPointRequestCallback(HandleRef jarg1);

        /// <summary>
        /// The mount point is passed as ANSI text valid only during the call.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceNTRIPSettingsProxy_setMountPoint")]
        public static extern void ICorrectionDataSourceNTRIPSettingsProxy_setMountPoint(HandleRef jarg1, string jarg2);

        /// <summary>
        /// The callback object is passed by HandleRef and stays protected only during this call; it
        /// must be kept alive until removeMountPointRequestCallback runs.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceNTRIPSettingsProxy_setMountPointRequestCallback")]
        public static extern void ICorrectionDataSourceNTRIPSettingsProxy_setMountPointRequestCallback(HandleRef jarg1, HandleRef jarg2);

        /// <summary>
        /// Characters outside the ANSI code page are altered on the way in, as for the other
        /// password setters.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceNTRIPSettingsProxy_setPassword")]
        public static extern void ICorrectionDataSourceNTRIPSettingsProxy_setPassword(HandleRef jarg1, string jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceNTRIPSettingsProxy_setUser")]
        public static extern void ICorrectionDataSourceNTRIPSettingsProxy_setUser(HandleRef jarg1, string jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceNTRIPSettingsProxy_SWIGUpcast")]
        public static extern IntPtr ICorrectionDataSourceNTRIPSettingsProxy_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceNTRIPWithVRSPositionSettingsProxy_getCoordinates")]
        public static extern IntPtr ICorrectionDataSourceNTRIPWithVRSPositionSettingsProxy_getCoordinates(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceNTRIPWithVRSPositionSettingsProxy_setCoordinates")]
        public static extern void ICorrectionDataSourceNTRIPWithVRSPositionSettingsProxy_setCoordinates(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceNTRIPWithVRSPositionSettingsProxy_SWIGUpcast")]
        public static extern IntPtr ICorrectionDataSourceNTRIPWithVRSPositionSettingsProxy_SWIGUpcast(IntPtr jarg1);

        /// <summary>
        /// The type arrives as an int and decides which typed getter above makes sense; nothing
        /// here checks that pairing.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceProxy_getType")]
        public static extern int ICorrectionDataSourceProxy_getType(HandleRef jarg1);

        /// <summary>
        /// Same 16-bit range as the Bluetooth rover index.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceRadioRoverSettingsProxy_getBaseStationIndex")]
        public static extern short ICorrectionDataSourceRadioRoverSettingsProxy_getBaseStationIndex(HandleRef jarg1);

        /// <summary>
        /// Casting a wider value to short wraps instead of failing.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceRadioRoverSettingsProxy_setBaseStationIndex")]
        public static extern void ICorrectionDataSourceRadioRoverSettingsProxy_setBaseStationIndex(HandleRef jarg1, short jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceRadioSettingsProxy_SWIGUpcast")]
        public static extern IntPtr ICorrectionDataSourceRadioSettingsProxy_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceRTXViaIpSettingsProxy_getStream")]
        public static extern int ICorrectionDataSourceRTXViaIpSettingsProxy_getStream(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceRTXViaIpSettingsProxy_listSupportedRTXDataStreams")]
        public static extern IntPtr ICorrectionDataSourceRTXViaIpSettingsProxy_listSupportedRTXDataStreams(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceRTXViaIpSettingsProxy_setStream")]
        public static extern void ICorrectionDataSourceRTXViaIpSettingsProxy_setStream(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceRTXViaIpSettingsProxy_SWIGUpcast")]
        public static extern IntPtr ICorrectionDataSourceRTXViaIpSettingsProxy_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceRTXViaSatelliteSettingsProxy_SWIGUpcast")]
        public static extern IntPtr ICorrectionDataSourceRTXViaSatelliteSettingsProxy_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceSBASSettingsProxy_SWIGUpcast")]
        public static extern IntPtr ICorrectionDataSourceSBASSettingsProxy_SWIGUpcast(IntPtr jarg1);

        /// <summary>
        /// The listener must stay referenced while it is registered.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceTCPSettingsProxy_addConnectionStateListener")]
        public static extern void ICorrectionDataSourceTCPSettingsProxy_addConnectionStateListener(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceTCPSettingsProxy_getServerAddress")]
        public static extern string ICorrectionDataSourceTCPSettingsProxy_getServerAddress(HandleRef jarg1);

        /// <summary>
        /// A signed int, so a native value above 2,147,483,647 would read as negative.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceTCPSettingsProxy_getServerPort")]
        public static extern int ICorrectionDataSourceTCPSettingsProxy_getServerPort(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceTCPSettingsProxy_removeConnectionStateListener")]
        public static extern void ICorrectionDataSourceTCPSettingsProxy_removeConnectionStateListener(HandleRef jarg1, HandleRef jarg2);

        /// <summary>
        /// The address string is freed after the call, so the native setter has to copy it.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceTCPSettingsProxy_setServerAddress")]
        public static extern void ICorrectionDataSourceTCPSettingsProxy_setServerAddress(HandleRef jarg1, string jarg2);

        /// <summary>
        /// No range check happens here; the native setter receives whatever int is passed.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceTCPSettingsProxy_setServerPort")]
        public static extern void ICorrectionDataSourceTCPSettingsProxy_setServerPort(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ICorrectionDataSourceTCPSettingsProxy_SWIGUpcast")]
        public static extern IntPtr ICorrectionDataSourceTCPSettingsProxy_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDatumRtcmGridResidualsProxy_getAltOffsets")]
        public static extern IntPtr IDatumRtcmGridResidualsProxy_getAltOffsets(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDatumRtcmGridResidualsProxy_getGridAreaLatOrigin")]
        public static extern double IDatumRtcmGridResidualsProxy_getGridAreaLatOrigin(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDatumRtcmGridResidualsProxy_getGridAreaLatSpacing")]
        public static extern double IDatumRtcmGridResidualsProxy_getGridAreaLatSpacing(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDatumRtcmGridResidualsProxy_getGridAreaLongOrigin")]
        public static extern double IDatumRtcmGridResidualsProxy_getGridAreaLongOrigin(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDatumRtcmGridResidualsProxy_getGridAreaLongSpacing")]
        public static extern double IDatumRtcmGridResidualsProxy_getGridAreaLongSpacing(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDatumRtcmGridResidualsProxy_getHorizontalGridQualityIndicator")]
        public static extern int IDatumRtcmGridResidualsProxy_getHorizontalGridQualityIndicator(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDatumRtcmGridResidualsProxy_getHorizontalInterpolationMethod")]
        public static extern int IDatumRtcmGridResidualsProxy_getHorizontalInterpolationMethod(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDatumRtcmGridResidualsProxy_getHorizontalShiftIndicator")]
        public static extern int IDatumRtcmGridResidualsProxy_getHorizontalShiftIndicator(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDatumRtcmGridResidualsProxy_getLatOffsets")]
        public static extern IntPtr IDatumRtcmGridResidualsProxy_getLatOffsets(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDatumRtcmGridResidualsProxy_getLongOffsets")]
        public static extern IntPtr IDatumRtcmGridResidualsProxy_getLongOffsets(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDatumRtcmGridResidualsProxy_getMeanAltOffset")]
        public static extern double IDatumRtcmGridResidualsProxy_getMeanAltOffset(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDatumRtcmGridResidualsProxy_getMeanLatOffset")]
        public static extern double IDatumRtcmGridResidualsProxy_getMeanLatOffset(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDatumRtcmGridResidualsProxy_getMeanLongOffset")]
        public static extern double IDatumRtcmGridResidualsProxy_getMeanLongOffset(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDatumRtcmGridResidualsProxy_getMessageNumber")]
        public static extern int IDatumRtcmGridResidualsProxy_getMessageNumber(HandleRef jarg1);

        /// <summary>
        /// The modified Julian date is a whole number of days in a signed 32-bit int.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDatumRtcmGridResidualsProxy_getModifiedJulianDate")]
        public static extern int IDatumRtcmGridResidualsProxy_getModifiedJulianDate(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDatumRtcmGridResidualsProxy_getSystemIDNumber")]
        public static extern int IDatumRtcmGridResidualsProxy_getSystemIDNumber(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDatumRtcmGridResidualsProxy_getVerticalGridQualityIndicator")]
        public static extern int IDatumRtcmGridResidualsProxy_getVerticalGridQualityIndicator(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDatumRtcmGridResidualsProxy_getVerticalInterpolationMethod")]
        public static extern int IDatumRtcmGridResidualsProxy_getVerticalInterpolationMethod(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IDatumRtcmGridResidualsProxy_getVerticalShiftIndicator")]
        public static extern int IDatumRtcmGridResidualsProxy_getVerticalShiftIndicator(HandleRef jarg1);

        /// <summary>
        /// Register the listener with the bubble object only after this call, and keep the delegate
        /// alive until after the matching remove call. Otherwise a callback may arrive through a
        /// pointer that is not set, or that points at a collected delegate.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IElectronicBubbleStateListenerProxy_director_connect")]
        public static extern void IElectronicBubbleStateListenerProxy_director_connect(HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.IElectronicBubbleStateListenerProxy.SwigDelegateIElectronicBubbleStateListenerProxy_0 jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IElectronicBubbleStateListenerProxy_onElectronicBubbleStateUpdate")]
        public static extern void IElectronicBubbleStateListenerProxy_onElectronicBubbleStateUpdate(HandleRef jarg1, HandleRef jarg2);

        /// <summary>
        /// An int epoch, unlike the double epoch of the reference system observation.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IEpochObservationProxy_getEpoch")]
        public static extern int IEpochObservationProxy_getEpoch(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IEpochObservationProxy_SWIGUpcast")]
        public static extern IntPtr IEpochObservationProxy_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IExtendedDilutionOfPrecisionObservationProxy_getGDOP")]
        public static extern double IExtendedDilutionOfPrecisionObservationProxy_getGDOP(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IExtendedDilutionOfPrecisionObservationProxy_getTDOP")]
        public static extern double IExtendedDilutionOfPrecisionObservationProxy_getTDOP(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IExtendedDilutionOfPrecisionObservationProxy_SWIGUpcast")]
        public static extern IntPtr IExtendedDilutionOfPrecisionObservationProxy_SWIGUpcast(IntPtr jarg1);

        /// <summary>
        /// The HandleRef argument keeps its wrapper alive only during the call.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IFastStaticSurveyLogSessionProxy_cancelMeasurement")]
        public static extern void IFastStaticSurveyLogSessionProxy_cancelMeasurement(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IFastStaticSurveyLogSessionProxy_startMeasurement")]
        public static extern void IFastStaticSurveyLogSessionProxy_startMeasurement(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IFastStaticSurveyLogSessionProxy_storeMeasurement")]
        public static extern void IFastStaticSurveyLogSessionProxy_storeMeasurement(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IFastStaticSurveyLogSessionProxy_SWIGUpcast")]
        public static extern IntPtr IFastStaticSurveyLogSessionProxy_SWIGUpcast(IntPtr jarg1);

        /// <summary>
        /// The observation getters below may return IntPtr.Zero for kinds not present in the
        /// observation; each result should be checked before wrapping.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IGNSSObservationProxy_getCoordinateObservation")]
        public static extern IntPtr IGNSSObservationProxy_getCoordinateObservation(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IGNSSObservationProxy_getCorrectionAgeObservation")]
        public static extern IntPtr IGNSSObservationProxy_getCorrectionAgeObservation(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IGNSSObservationProxy_getDilutionOfPrecisionObservation")]
        public static extern IntPtr IGNSSObservationProxy_getDilutionOfPrecisionObservation(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IGNSSObservationProxy_getEpochObservation")]
        public static extern IntPtr IGNSSObservationProxy_getEpochObservation(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IGNSSObservationProxy_getExtendedDilutionOfPrecisionObservation")]
        public static extern IntPtr IGNSSObservationProxy_getExtendedDilutionOfPrecisionObservation(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IGNSSObservationProxy_getGeoidUndulationObservation")]
        public static extern IntPtr IGNSSObservationProxy_getGeoidUndulationObservation(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IGNSSObservationProxy_getGNSSTiltObservation")]
        public static extern IntPtr IGNSSObservationProxy_getGNSSTiltObservation(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IGNSSObservationProxy_getGPSTimeObservation")]
        public static extern IntPtr IGNSSObservationProxy_getGPSTimeObservation(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IGNSSObservationProxy_getGroundCoordinateObservation")]
        public static extern IntPtr IGNSSObservationProxy_getGroundCoordinateObservation(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IGNSSObservationProxy_getGroundPrecisionObservation")]
        public static extern IntPtr IGNSSObservationProxy_getGroundPrecisionObservation(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IGNSSObservationProxy_getHDSolutionTypeObservation")]
        public static extern IntPtr IGNSSObservationProxy_getHDSolutionTypeObservation(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IGNSSObservationProxy_getMagneticDisturbanceObservation")]
        public static extern IntPtr IGNSSObservationProxy_getMagneticDisturbanceObservation(HandleRef jarg1);

        /// <summary>
        /// Returned as an int; the managed enum must keep the native numbering.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IGNSSObservationProxy_getObservationType")]
        public static extern int IGNSSObservationProxy_getObservationType(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IGNSSObservationProxy_getPositionSigmaObservation")]
        public static extern IntPtr IGNSSObservationProxy_getPositionSigmaObservation(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IGNSSObservationProxy_getPrecisionObservation")]
        public static extern IntPtr IGNSSObservationProxy_getPrecisionObservation(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IGNSSObservationProxy_getRatioAtInitializationObservation")]
        public static extern IntPtr IGNSSObservationProxy_getRatioAtInitializationObservation(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IGNSSObservationProxy_getReferenceSystemObservation")]
        public static extern IntPtr IGNSSObservationProxy_getReferenceSystemObservation(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IGNSSObservationProxy_getRMSObservation")]
        public static extern IntPtr IGNSSObservationProxy_getRMSObservation(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IGNSSObservationProxy_getRTKStatusObservation")]
        public static extern IntPtr IGNSSObservationProxy_getRTKStatusObservation(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IGNSSObservationProxy_getRTXPositionTypeObservation")]
        public static extern IntPtr IGNSSObservationProxy_getRTXPositionTypeObservation(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IGNSSObservationProxy_getRTXVelocityObservation")]
        public static extern IntPtr IGNSSObservationProxy_getRTXVelocityObservation(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IGNSSObservationProxy_getSatellitesObservation")]
        public static extern IntPtr IGNSSObservationProxy_getSatellitesObservation(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IGNSSObservationProxy_getTiltPrecisionObservation")]
        public static extern IntPtr IGNSSObservationProxy_getTiltPrecisionObservation(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IGNSSObservationProxy_getVCVObservation")]
        public static extern IntPtr IGNSSObservationProxy_getVCVObservation(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IGNSSObservationProxy_getVelocityObservation")]
        public static extern IntPtr IGNSSObservationProxy_getVelocityObservation(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IGNSSObservationVector_getitem")]
        public static extern IntPtr IGNSSObservationVector_getitem(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IGNSSObservationVector_size")]
        public static extern uint IGNSSObservationVector_size(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILinkParameterInternalBluetoothSettings_SWIGUpcast")]
        public static extern IntPtr ILinkParameterInternalBluetoothSettings_SWIGUpcast(IntPtr jarg1);

        /// <summary>
        /// The value is copied into a managed string; the native buffer is freed once copied.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILinkParameterInternalInternetSettings_getAPN")]
        public static extern string ILinkParameterInternalInternetSettings_getAPN(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILinkParameterInternalInternetSettings_getPassword")]
        public static extern string ILinkParameterInternalInternetSettings_getPassword(HandleRef jarg1);

        /// <summary>
        /// The PIN is text, so leading zeros are kept; converting it to a number would drop them.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILinkParameterInternalInternetSettings_getPIN")]
        public static extern string ILinkParameterInternalInternetSettings_getPIN(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILinkParameterInternalInternetSettings_getUser")]
        public static extern string ILinkParameterInternalInternetSettings_getUser(HandleRef jarg1);

        /// <summary>
        /// The APN text is a temporary ANSI copy.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILinkParameterInternalInternetSettings_setAPN")]
        public static extern void ILinkParameterInternalInternetSettings_setAPN(HandleRef jarg1, string jarg2);

        /// <summary>
        /// Same ANSI conversion as the other password setters; non-code-page characters are
        /// replaced.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILinkParameterInternalInternetSettings_setPassword")]
        public static extern void ILinkParameterInternalInternetSettings_setPassword(HandleRef jarg1, string jarg2);

        /// <summary>
        /// The PIN is text, so leading zeros reach the native side intact.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILinkParameterInternalInternetSettings_setPIN")]
        public static extern void ILinkParameterInternalInternetSettings_setPIN(HandleRef jarg1, string jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILinkParameterInternalInternetSettings_setUser")]
        public static extern void ILinkParameterInternalInternetSettings_setUser(HandleRef jarg1, string jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILinkParameterInternalInternetSettings_SWIGUpcast")]
        public static extern IntPtr ILinkParameterInternalInternetSettings_SWIGUpcast(IntPtr jarg1);

        /// <summary>
        /// Same text handling as getPIN on the internet settings: a string, so leading zeros stay.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILinkParameterInternalModemSettings_getPin")]
        public static extern string ILinkParameterInternalModemSettings_getPin(HandleRef jarg1);

        /// <summary>
        /// The PIN stays a string; a numeric type would lose leading zeros.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILinkParameterInternalModemSettings_setPin")]
        public static extern void ILinkParameterInternalModemSettings_setPin(HandleRef jarg1, string jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILinkParameterInternalModemSettings_SWIGUpcast")]
        public static extern IntPtr ILinkParameterInternalModemSettings_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILinkParameterInternalRadioSettings_getChannelID")]
        public static extern int ILinkParameterInternalRadioSettings_getChannelID(HandleRef jarg1);

        /// <summary>
        /// The scan result comes back as a raw pointer whose ownership is not expressed here.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILinkParameterInternalRadioSettings_scanForChannels")]
        public static extern IntPtr ILinkParameterInternalRadioSettings_scanForChannels(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILinkParameterInternalRadioSettings_setChannelID")]
        public static extern void ILinkParameterInternalRadioSettings_setChannelID(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILinkParameterInternalRadioSettings_SWIGUpcast")]
        public static extern IntPtr ILinkParameterInternalRadioSettings_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogAntennaHeightProxy_getHeightConfiguration")]
        public static extern IntPtr ILogAntennaHeightProxy_getHeightConfiguration(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogAntennaHeightProxy_SWIGUpcast")]
        public static extern IntPtr ILogAntennaHeightProxy_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogAntennaProxy_getAntenna")]
        public static extern IntPtr ILogAntennaProxy_getAntenna(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogAntennaProxy_SWIGUpcast")]
        public static extern IntPtr ILogAntennaProxy_SWIGUpcast(IntPtr jarg1);

        /// <summary>
        /// Read as a 4-byte BOOL, like the other bool getters here.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogDiagnosticParameterProxy_getCorrections")]
        public static extern bool ILogDiagnosticParameterProxy_getCorrections(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogDiagnosticParameterProxy_getDiagnostics")]
        public static extern bool ILogDiagnosticParameterProxy_getDiagnostics(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogDiagnosticParameterProxy_getPositionInterval")]
        public static extern double ILogDiagnosticParameterProxy_getPositionInterval(HandleRef jarg1);

        /// <summary>
        /// The flag is widened to 4 bytes on the way in.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogDiagnosticParameterProxy_setCorrections")]
        public static extern void ILogDiagnosticParameterProxy_setCorrections(HandleRef jarg1, bool jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogDiagnosticParameterProxy_setDiagnostics")]
        public static extern void ILogDiagnosticParameterProxy_setDiagnostics(HandleRef jarg1, bool jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogDiagnosticParameterProxy_setPositionInterval")]
        public static extern void ILogDiagnosticParameterProxy_setPositionInterval(HandleRef jarg1, double jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogDiagnosticParameterProxy_SWIGUpcast")]
        public static extern IntPtr ILogDiagnosticParameterProxy_SWIGUpcast(IntPtr jarg1);

        /// <summary>
        /// The duration is unsigned 32-bit; a negative managed value cast to uint wraps to a very
        /// large duration.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogDurationParameterProxy_getDuration")]
        public static extern uint ILogDurationParameterProxy_getDuration(HandleRef jarg1);

        /// <summary>
        /// Passing (uint)-1 gives 4,294,967,295, not an error.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogDurationParameterProxy_setDuration")]
        public static extern void ILogDurationParameterProxy_setDuration(HandleRef jarg1, uint jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogDurationParameterProxy_SWIGUpcast")]
        public static extern IntPtr ILogDurationParameterProxy_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogElevationMaskProxy_getElevationMask")]
        public static extern double ILogElevationMaskProxy_getElevationMask(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogElevationMaskProxy_SWIGUpcast")]
        public static extern IntPtr ILogElevationMaskProxy_SWIGUpcast(IntPtr jarg1);

        /// <summary>
        /// The three time values below are unsigned 32-bit, like the logged fast-static times
        /// further down.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogFastStaticTimeParameterProxy_getTime4SV")]
        public static extern uint ILogFastStaticTimeParameterProxy_getTime4SV(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogFastStaticTimeParameterProxy_getTime5SV")]
        public static extern uint ILogFastStaticTimeParameterProxy_getTime5SV(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogFastStaticTimeParameterProxy_getTime6SV")]
        public static extern uint ILogFastStaticTimeParameterProxy_getTime6SV(HandleRef jarg1);

        /// <summary>
        /// A negative int cast to uint wraps to a value above 4 billion.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogFastStaticTimeParameterProxy_setTime4SV")]
        public static extern void ILogFastStaticTimeParameterProxy_setTime4SV(HandleRef jarg1, uint jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogFastStaticTimeParameterProxy_setTime5SV")]
        public static extern void ILogFastStaticTimeParameterProxy_setTime5SV(HandleRef jarg1, uint jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogFastStaticTimeParameterProxy_setTime6SV")]
        public static extern void ILogFastStaticTimeParameterProxy_setTime6SV(HandleRef jarg1, uint jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogFastStaticTimeParameterProxy_SWIGUpcast")]
        public static extern IntPtr ILogFastStaticTimeParameterProxy_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogFileInfoProxy_getReceiverFileInfo")]
        public static extern IntPtr ILogFileInfoProxy_getReceiverFileInfo(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogFileInfoProxy_SWIGUpcast")]
        public static extern IntPtr ILogFileInfoProxy_SWIGUpcast(IntPtr jarg1);

        /// <summary>
        /// The delegate must not throw; an exception escaping a reverse call into managed code has
        /// no defined path back through the native caller.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogInfoListenerProxy_director_connect")]
        public static extern void ILogInfoListenerProxy_director_connect(HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.ILogInfoListenerProxy.UpdateCallbackDelegate jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogInfoListenerProxy_onLogInfoUpdate")]
        public static extern void ILogInfoListenerProxy_onLogInfoUpdate(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogInfoProxy_clone")]
        public static extern IntPtr ILogInfoProxy_clone(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogInfoProxy_getAvailableMemory")]
        public static extern IntPtr ILogInfoProxy_getAvailableMemory(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogInfoProxy_getLogAntenna")]
        public static extern IntPtr ILogInfoProxy_getLogAntenna(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogInfoProxy_getLogAntennaHeight")]
        public static extern IntPtr ILogInfoProxy_getLogAntennaHeight(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogInfoProxy_getLogElevationMask")]
        public static extern IntPtr ILogInfoProxy_getLogElevationMask(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogInfoProxy_getLogFileInfo")]
        public static extern IntPtr ILogInfoProxy_getLogFileInfo(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogInfoProxy_getLoggingInfoType")]
        public static extern int ILogInfoProxy_getLoggingInfoType(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogInfoProxy_getLogInterval")]
        public static extern IntPtr ILogInfoProxy_getLogInterval(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogInfoProxy_getLogPointName")]
        public static extern IntPtr ILogInfoProxy_getLogPointName(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogInfoProxy_getLogSessionName")]
        public static extern IntPtr ILogInfoProxy_getLogSessionName(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogInfoProxy_getLogSessionState")]
        public static extern IntPtr ILogInfoProxy_getLogSessionState(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogInfoProxy_getLogStartTime")]
        public static extern IntPtr ILogInfoProxy_getLogStartTime(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogInfoProxy_getLogState")]
        public static extern IntPtr ILogInfoProxy_getLogState(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogInfoProxy_getLogStaticEpochs")]
        public static extern IntPtr ILogInfoProxy_getLogStaticEpochs(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogInfoProxy_getLogSurveyMode")]
        public static extern IntPtr ILogInfoProxy_getLogSurveyMode(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogInfoProxy_getLogSurveyMotionState")]
        public static extern IntPtr ILogInfoProxy_getLogSurveyMotionState(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogInfoProxy_getLogSurveyType")]
        public static extern IntPtr ILogInfoProxy_getLogSurveyType(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogInfoProxy_getLogTime")]
        public static extern IntPtr ILogInfoProxy_getLogTime(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogInfoProxy_getLogTimeFastStatic")]
        public static extern IntPtr ILogInfoProxy_getLogTimeFastStatic(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogInfoProxy_getLogTimeToGo")]
        public static extern IntPtr ILogInfoProxy_getLogTimeToGo(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogIntervalParameterProxy_getInterval")]
        public static extern double ILogIntervalParameterProxy_getInterval(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogIntervalParameterProxy_setInterval")]
        public static extern void ILogIntervalParameterProxy_setInterval(HandleRef jarg1, double jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogIntervalParameterProxy_SWIGUpcast")]
        public static extern IntPtr ILogIntervalParameterProxy_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogIntervalProxy_getInterval")]
        public static extern double ILogIntervalProxy_getInterval(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogIntervalProxy_SWIGUpcast")]
        public static extern IntPtr ILogIntervalProxy_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogParameter_getLogAntennaHeightParameter")]
        public static extern IntPtr ILogParameter_getLogAntennaHeightParameter(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogParameter_getLogDiagnosticParameter")]
        public static extern IntPtr ILogParameter_getLogDiagnosticParameter(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogParameter_getLogDurationParameter")]
        public static extern IntPtr ILogParameter_getLogDurationParameter(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogParameter_getLogFastStaticTimeParameter")]
        public static extern IntPtr ILogParameter_getLogFastStaticTimeParameter(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogParameter_getLogIntervalParameter")]
        public static extern IntPtr ILogParameter_getLogIntervalParameter(HandleRef jarg1);

        /// <summary>
        /// An int type code; calling a typed getter that does not match it is not prevented at this
        /// level.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogParameter_getLogParameterType")]
        public static extern int ILogParameter_getLogParameterType(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogParameter_getLogPointCodeParameter")]
        public static extern IntPtr ILogParameter_getLogPointCodeParameter(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogParameter_getLogPointNameParameter")]
        public static extern IntPtr ILogParameter_getLogPointNameParameter(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogParameter_getLogStartTimeParameter")]
        public static extern IntPtr ILogParameter_getLogStartTimeParameter(HandleRef jarg1);

        /// <summary>
        /// The code is decoded as ANSI text.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogPointCodeParameter_getCode")]
        public static extern string ILogPointCodeParameter_getCode(HandleRef jarg1);

        /// <summary>
        /// The code is copied for the duration of the call only.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogPointCodeParameter_setCode")]
        public static extern void ILogPointCodeParameter_setCode(HandleRef jarg1, string jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogPointCodeParameter_SWIGUpcast")]
        public static extern IntPtr ILogPointCodeParameter_SWIGUpcast(IntPtr jarg1);

        /// <summary>
        /// A null pointer from native code arrives as a null string.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogPointName_getName")]
        public static extern string ILogPointName_getName(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogPointName_SWIGUpcast")]
        public static extern IntPtr ILogPointName_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogPointNameParameter_getName")]
        public static extern string ILogPointNameParameter_getName(HandleRef jarg1);

        /// <summary>
        /// A null name crosses as a null pointer.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogPointNameParameter_setName")]
        public static extern void ILogPointNameParameter_setName(HandleRef jarg1, string jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogPointNameParameter_SWIGUpcast")]
        public static extern IntPtr ILogPointNameParameter_SWIGUpcast(IntPtr jarg1);

        /// <summary>
        /// The session name is copied into managed memory on each read.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogSessionName_getName")]
        public static extern string ILogSessionName_getName(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogSessionName_SWIGUpcast")]
        public static extern IntPtr ILogSessionName_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogSurveyTypeProxy_getSurveyType")]
        public static extern int ILogSurveyTypeProxy_getSurveyType(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogSurveyTypeProxy_SWIGUpcast")]
        public static extern IntPtr ILogSurveyTypeProxy_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogTimeFastStaticProxy_getTime4SV")]
        public static extern uint ILogTimeFastStaticProxy_getTime4SV(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogTimeFastStaticProxy_getTime5SV")]
        public static extern uint ILogTimeFastStaticProxy_getTime5SV(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogTimeFastStaticProxy_getTime6SV")]
        public static extern uint ILogTimeFastStaticProxy_getTime6SV(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogTimeFastStaticProxy_SWIGUpcast")]
        public static extern IntPtr ILogTimeFastStaticProxy_SWIGUpcast(IntPtr jarg1);

        /// <summary>
        /// Unsigned 32-bit, while the time-to-go getter below is signed.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogTimeProxy_getTime")]
        public static extern uint ILogTimeProxy_getTime(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogTimeProxy_SWIGUpcast")]
        public static extern IntPtr ILogTimeProxy_SWIGUpcast(IntPtr jarg1);

        /// <summary>
        /// Unlike ILogTimeProxy_getTime this returns a signed int, so negative values are
        /// representable.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogTimeToGoProxy_getTime")]
        public static extern int ILogTimeToGoProxy_getTime(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ILogTimeToGoProxy_SWIGUpcast")]
        public static extern IntPtr ILogTimeToGoProxy_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IMagneticDisturbanceObservationProxy_getMagneticDirectionDisturbance")]
        public static extern double IMagneticDisturbanceObservationProxy_getMagneticDirectionDisturbance(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IMagneticDisturbanceObservationProxy_getMagneticStrengthDisturbance")]
        public static extern double IMagneticDisturbanceObservationProxy_getMagneticStrengthDisturbance(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IMagneticDisturbanceObservationProxy_SWIGUpcast")]
        public static extern IntPtr IMagneticDisturbanceObservationProxy_SWIGUpcast(IntPtr jarg1);

        /// <summary>
        /// Although this registers a request callback rather than a listener, it follows the same
        /// rule: the delegate has to be kept in a field while native code can still call it.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IMountPointRequestCallbackProxy_director_connect")]
        public static extern void IMountPointRequestCallbackProxy_director_connect(HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.IMountPointRequestCallbackProxy.SelectMountPointListCallback jarg2);

        /// <summary>
        /// The chosen mount point comes back as a string that the marshaller frees with
        /// CoTaskMemFree after copying. The native implementation therefore has to allocate its
        /// result in a matching way.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IMountPointRequestCallbackProxy_selectMountPointList")]
        public static extern string IMountPointRequestCallbackProxy_selectMountPointList(HandleRef jarg1, HandleRef jarg2);

        /// <summary>
        /// The getter returns a pointer to settings owned by the object unless native code says
        /// otherwise; deleting it through an owning wrapper would free it twice.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_INmeaBluetoothOutputSettingsProxy_getNmeaSerialOutputSettings")]
        public static extern IntPtr INmeaBluetoothOutputSettingsProxy_getNmeaSerialOutputSettings(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_INmeaBluetoothOutputSettingsProxy_SWIGUpcast")]
        public static extern IntPtr INmeaBluetoothOutputSettingsProxy_SWIGUpcast(IntPtr jarg1);

        /// <summary>
        /// NMEA output can arrive often, so the delegate runs frequently on the native caller's
        /// thread. It must stay reachable for the whole time the listener is registered.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_INmeaOutputListenerProxy_director_connect")]
        public static extern void INmeaOutputListenerProxy_director_connect(HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.INmeaOutputListenerProxy.NmeaOutputCallback jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_INmeaOutputListenerProxy_onNmeaOutput")]
        public static extern void INmeaOutputListenerProxy_onNmeaOutput(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_INmeaOutputSettingsProxy_getDevicePort")]
        public static extern int INmeaOutputSettingsProxy_getDevicePort(HandleRef jarg1);

        /// <summary>
        /// Each NMEA rate is a plain int, and no range is enforced at the boundary.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_INmeaOutputSettingsProxy_getGGAOutputRate")]
        public static extern int INmeaOutputSettingsProxy_getGGAOutputRate(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_INmeaOutputSettingsProxy_getGGKOutputRate")]
        public static extern int INmeaOutputSettingsProxy_getGGKOutputRate(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_INmeaOutputSettingsProxy_getGLLOutputRate")]
        public static extern int INmeaOutputSettingsProxy_getGLLOutputRate(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_INmeaOutputSettingsProxy_getGNSOutputRate")]
        public static extern int INmeaOutputSettingsProxy_getGNSOutputRate(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_INmeaOutputSettingsProxy_getGSAOutputRate")]
        public static extern int INmeaOutputSettingsProxy_getGSAOutputRate(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_INmeaOutputSettingsProxy_getGSTOutputRate")]
        public static extern int INmeaOutputSettingsProxy_getGSTOutputRate(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_INmeaOutputSettingsProxy_getGSVOutputRate")]
        public static extern int INmeaOutputSettingsProxy_getGSVOutputRate(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_INmeaOutputSettingsProxy_getRMCOutputRate")]
        public static extern int INmeaOutputSettingsProxy_getRMCOutputRate(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_INmeaOutputSettingsProxy_getVTGOutputRate")]
        public static extern int INmeaOutputSettingsProxy_getVTGOutputRate(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_INmeaOutputSettingsProxy_getZDAOutputRate")]
        public static extern int INmeaOutputSettingsProxy_getZDAOutputRate(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_INmeaOutputSettingsProxy_setDevicePort")]
        public static extern void INmeaOutputSettingsProxy_setDevicePort(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_INmeaOutputSettingsProxy_setGGAOutputRate")]
        public static extern void INmeaOutputSettingsProxy_setGGAOutputRate(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_INmeaOutputSettingsProxy_setGGKOutputRate")]
        public static extern void INmeaOutputSettingsProxy_setGGKOutputRate(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_INmeaOutputSettingsProxy_setGLLOutputRate")]
        public static extern void INmeaOutputSettingsProxy_setGLLOutputRate(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_INmeaOutputSettingsProxy_setGNSOutputRate")]
        public static extern void INmeaOutputSettingsProxy_setGNSOutputRate(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_INmeaOutputSettingsProxy_setGSAOutputRate")]
        public static extern void INmeaOutputSettingsProxy_setGSAOutputRate(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_INmeaOutputSettingsProxy_setGSTOutputRate")]
        public static extern void INmeaOutputSettingsProxy_setGSTOutputRate(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_INmeaOutputSettingsProxy_setGSVOutputRate")]
        public static extern void INmeaOutputSettingsProxy_setGSVOutputRate(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_INmeaOutputSettingsProxy_setRMCOutputRate")]
        public static extern void INmeaOutputSettingsProxy_setRMCOutputRate(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_INmeaOutputSettingsProxy_setVTGOutputRate")]
        public static extern void INmeaOutputSettingsProxy_setVTGOutputRate(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_INmeaOutputSettingsProxy_setZDAOutputRate")]
        public static extern void INmeaOutputSettingsProxy_setZDAOutputRate(HandleRef jarg1, int jarg2);

        /// <summary>
        /// The baud rate is a signed int; an unusual value passes through unchecked.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_INmeaSerialOutputSettingsProxy_getBaudrate")]
        public static extern int INmeaSerialOutputSettingsProxy_getBaudrate(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_INmeaSerialOutputSettingsProxy_getNmeaSerialOutputSettings")]
        public static extern IntPtr INmeaSerialOutputSettingsProxy_getNmeaSerialOutputSettings(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_INmeaSerialOutputSettingsProxy_getParity")]
        public static extern int INmeaSerialOutputSettingsProxy_getParity(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_INmeaSerialOutputSettingsProxy_setBaudrate")]
        public static extern void INmeaSerialOutputSettingsProxy_setBaudrate(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_INmeaSerialOutputSettingsProxy_setParity")]
        public static extern void INmeaSerialOutputSettingsProxy_setParity(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_INmeaSerialOutputSettingsProxy_SWIGUpcast")]
        public static extern IntPtr INmeaSerialOutputSettingsProxy_SWIGUpcast(IntPtr jarg1);

        /// <summary>
        /// The index is signed; a negative value reaches native code unchanged.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IntVectorGNSS_getitem")]
        public static extern int IntVectorGNSS_getitem(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IntVectorGNSS_size")]
        public static extern uint IntVectorGNSS_size(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_INumberOfChannelsProperty_getNumberOfChannelsProperty")]
        public static extern IntPtr INumberOfChannelsProperty_getNumberOfChannelsProperty(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_INumberOfChannelsProperty_SWIGUpcast")]
        public static extern IntPtr INumberOfChannelsProperty_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IPositioningParameterMotionState_getState")]
        public static extern int IPositioningParameterMotionState_getState(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IPositioningParameterMotionState_setState")]
        public static extern void IPositioningParameterMotionState_setState(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IPositioningParameterMotionState_SWIGUpcast")]
        public static extern IntPtr IPositioningParameterMotionState_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IPositioningParameterProxy_getPositioningParameterMotionState")]
        public static extern IntPtr IPositioningParameterProxy_getPositioningParameterMotionState(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IPositioningParameterProxy_getPositioningParameterRate")]
        public static extern IntPtr IPositioningParameterProxy_getPositioningParameterRate(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IPositioningParameterProxy_getType")]
        public static extern int IPositioningParameterProxy_getType(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IPositioningParameterRate_getRate")]
        public static extern int IPositioningParameterRate_getRate(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IPositioningParameterRate_listSupportedPositionRates")]
        public static extern IntPtr IPositioningParameterRate_listSupportedPositionRates(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IPositioningParameterRate_setRate")]
        public static extern void IPositioningParameterRate_setRate(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IPositioningParameterRate_SWIGUpcast")]
        public static extern IntPtr IPositioningParameterRate_SWIGUpcast(IntPtr jarg1);

        /// <summary>
        /// Each element is a raw pointer; wrapping it in an owning wrapper would make the vector
        /// and the wrapper both free it.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IPositioningParameterVector_getitem")]
        public static extern IntPtr IPositioningParameterVector_getitem(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IPositioningParameterVector_size")]
        public static extern uint IPositioningParameterVector_size(HandleRef jarg1);

        /// <summary>
        /// The SmartPtr form means the input is a pointer to a holder object; giving it a plain
        /// object pointer instead would be misread without any error.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRadioConfigurationBrimetoProxy_SWIGSmartPtrUpcast")]
        public static extern IntPtr IRadioConfigurationBrimetoProxy_SWIGSmartPtrUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRadioConfigurationOutputPowerProxy_getOutputPower")]
        public static extern double IRadioConfigurationOutputPowerProxy_getOutputPower(HandleRef jarg1);

        /// <summary>
        /// The power value is compared by value on the native side, so a computed double such as
        /// 0.1 + 0.2 (0.30000000000000004) is not the same input as the literal 0.3.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRadioConfigurationOutputPowerProxy_isOutputPowerSupported")]
        public static extern bool IRadioConfigurationOutputPowerProxy_isOutputPowerSupported(HandleRef jarg1, double jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRadioConfigurationOutputPowerProxy_listSupportedOutputPowerModes")]
        public static extern IntPtr IRadioConfigurationOutputPowerProxy_listSupportedOutputPowerModes(HandleRef jarg1);

        /// <summary>
        /// The double passes bit for bit; rounding in managed arithmetic reaches native code
        /// unchanged.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRadioConfigurationOutputPowerProxy_setOutputPower")]
        public static extern void IRadioConfigurationOutputPowerProxy_setOutputPower(HandleRef jarg1, double jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRadioConfigurationOutputPowerProxy_SWIGSmartPtrUpcast")]
        public static extern IntPtr IRadioConfigurationOutputPowerProxy_SWIGSmartPtrUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRadioConfigurationPacificCrestProxy_SWIGSmartPtrUpcast")]
        public static extern IntPtr IRadioConfigurationPacificCrestProxy_SWIGSmartPtrUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRadioConfigurationSatelProxy_SWIGSmartPtrUpcast")]
        public static extern IntPtr IRadioConfigurationSatelProxy_SWIGSmartPtrUpcast(IntPtr jarg1);

        /// <summary>
        /// Any nonzero native value reads as true.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRadioConfigurationScramblerProxy_getScramblerOn")]
        public static extern bool IRadioConfigurationScramblerProxy_getScramblerOn(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRadioConfigurationScramblerProxy_setScramblerOn")]
        public static extern void IRadioConfigurationScramblerProxy_setScramblerOn(HandleRef jarg1, bool jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRadioConfigurationScramblerProxy_SWIGSmartPtrUpcast")]
        public static extern IntPtr IRadioConfigurationScramblerProxy_SWIGSmartPtrUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRadioConfigurationSensitivityProxy_getSensitivity")]
        public static extern int IRadioConfigurationSensitivityProxy_getSensitivity(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRadioConfigurationSensitivityProxy_isSensitivityModeSupported")]
        public static extern bool IRadioConfigurationSensitivityProxy_isSensitivityModeSupported(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRadioConfigurationSensitivityProxy_listSupportedSensitivityModes")]
        public static extern IntPtr IRadioConfigurationSensitivityProxy_listSupportedSensitivityModes(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRadioConfigurationSensitivityProxy_setSensitivity")]
        public static extern void IRadioConfigurationSensitivityProxy_setSensitivity(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRadioConfigurationSensitivityProxy_SWIGSmartPtrUpcast")]
        public static extern IntPtr IRadioConfigurationSensitivityProxy_SWIGSmartPtrUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRadioConfigurationTransparentFSTProxy_SWIGSmartPtrUpcast")]
        public static extern IntPtr IRadioConfigurationTransparentFSTProxy_SWIGSmartPtrUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRadioConfigurationTransparentProxy_SWIGSmartPtrUpcast")]
        public static extern IntPtr IRadioConfigurationTransparentProxy_SWIGSmartPtrUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRadioConfigurationTrimMark2Proxy_SWIGSmartPtrUpcast")]
        public static extern IntPtr IRadioConfigurationTrimMark2Proxy_SWIGSmartPtrUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRadioConfigurationTrimMark3Proxy_SWIGSmartPtrUpcast")]
        public static extern IntPtr IRadioConfigurationTrimMark3Proxy_SWIGSmartPtrUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRadioConfigurationTrimTalk450SProxy_SWIGSmartPtrUpcast")]
        public static extern IntPtr IRadioConfigurationTrimTalk450SProxy_SWIGSmartPtrUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRadioConfigurationTT450S_HWProxy_SWIGSmartPtrUpcast")]
        public static extern IntPtr IRadioConfigurationTT450S_HWProxy_SWIGSmartPtrUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRatioAtInitializationObservationProxy_getRatio")]
        public static extern double IRatioAtInitializationObservationProxy_getRatio(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRatioAtInitializationObservationProxy_SWIGSmartPtrUpcast")]
        public static extern IntPtr IRatioAtInitializationObservationProxy_SWIGSmartPtrUpcast(IntPtr jarg1);

        /// <summary>
        /// As with the other director connects, the function pointer is fixed when this runs.
        /// Replacing the handler later requires another connect call while the old delegate is
        /// still alive.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRTKConnectionStatusListener_director_connect")]
        public static extern void IRTKConnectionStatusListener_director_connect(HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.IRTKConnectionStatusListenerProxy.SwigDelegateIRTKConnectionStatusListenerProxy_0 jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRTKConnectionStatusListener_onConnectionStateChanged")]
        public static extern void IRTKConnectionStatusListener_onConnectionStateChanged(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRTKFeature_getType")]
        public static extern int IRTKFeature_getType(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRTKFeatureSBAS_SWIGUpcast")]
        public static extern IntPtr IRTKFeatureSBAS_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRTKFeatureVector_getitem")]
        public static extern IntPtr IRTKFeatureVector_getitem(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRTKFeatureVector_size")]
        public static extern uint IRTKFeatureVector_size(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRTKStatusObservationProxy_getRTKErrorStatus")]
        public static extern int IRTKStatusObservationProxy_getRTKErrorStatus(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRTKStatusObservationProxy_SWIGUpcast")]
        public static extern IntPtr IRTKStatusObservationProxy_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRTXPositionTypeObservationProxy_getRTXPositionType")]
        public static extern int IRTXPositionTypeObservationProxy_getRTXPositionType(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRTXPositionTypeObservationProxy_SWIGUpcast")]
        public static extern IntPtr IRTXPositionTypeObservationProxy_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRTXVelocityObservationProxy_getX")]
        public static extern double IRTXVelocityObservationProxy_getX(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRTXVelocityObservationProxy_getY")]
        public static extern double IRTXVelocityObservationProxy_getY(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRTXVelocityObservationProxy_getZ")]
        public static extern double IRTXVelocityObservationProxy_getZ(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IRTXVelocityObservationProxy_SWIGUpcast")]
        public static extern IntPtr IRTXVelocityObservationProxy_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ISatelliteMaskParameterMinElevationProxy_getMinElevation")]
        public static extern double ISatelliteMaskParameterMinElevationProxy_getMinElevation(HandleRef jarg1);

        /// <summary>
        /// Returned as a double with no rounding; compare it against the set value with care, since
        /// equal-looking decimals may differ in the last bit.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ISatelliteMaskParameterMinElevationProxy_getMinElevationMaximum")]
        public static extern double ISatelliteMaskParameterMinElevationProxy_getMinElevationMaximum(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ISatelliteMaskParameterMinElevationProxy_getMinElevationMinimum")]
        public static extern double ISatelliteMaskParameterMinElevationProxy_getMinElevationMinimum(HandleRef jarg1);

        /// <summary>
        /// Nothing in this declaration clamps the value; the limits are read through the two
        /// getters above.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ISatelliteMaskParameterMinElevationProxy_setMinElevation")]
        public static extern void ISatelliteMaskParameterMinElevationProxy_setMinElevation(HandleRef jarg1, double jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ISatelliteMaskParameterMinElevationProxy_SWIGUpcast")]
        public static extern IntPtr ISatelliteMaskParameterMinElevationProxy_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ISatelliteMaskParameterProxy_getSatelliteMaskParameterMinElevation")]
        public static extern IntPtr ISatelliteMaskParameterProxy_getSatelliteMaskParameterMinElevation(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ISatelliteMaskParameterProxy_getSatelliteMaskParameterTrackBeiDou")]
        public static extern IntPtr ISatelliteMaskParameterProxy_getSatelliteMaskParameterTrackBeiDou(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ISatelliteMaskParameterProxy_getSatelliteMaskParameterTrackGalileo")]
        public static extern IntPtr ISatelliteMaskParameterProxy_getSatelliteMaskParameterTrackGalileo(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ISatelliteMaskParameterProxy_getSatelliteMaskParameterTrackGLONASS")]
        public static extern IntPtr ISatelliteMaskParameterProxy_getSatelliteMaskParameterTrackGLONASS(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ISatelliteMaskParameterProxy_getSatelliteMaskParameterTrackGPS")]
        public static extern IntPtr ISatelliteMaskParameterProxy_getSatelliteMaskParameterTrackGPS(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ISatelliteMaskParameterProxy_getSatelliteMaskParameterTrackQZSS")]
        public static extern IntPtr ISatelliteMaskParameterProxy_getSatelliteMaskParameterTrackQZSS(HandleRef jarg1);

        /// <summary>
        /// The mask parameter type is a plain int.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ISatelliteMaskParameterProxy_getType")]
        public static extern int ISatelliteMaskParameterProxy_getType(HandleRef jarg1);

        /// <summary>
        /// All five track flags below cross as 4-byte BOOLs, so each native getter and setter must
        /// use an int-sized type.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ISatelliteMaskParameterTrackBeiDouProxy_getTrackBeiDou")]
        public static extern bool ISatelliteMaskParameterTrackBeiDouProxy_getTrackBeiDou(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ISatelliteMaskParameterTrackBeiDouProxy_setTrackBeiDou")]
        public static extern void ISatelliteMaskParameterTrackBeiDouProxy_setTrackBeiDou(HandleRef jarg1, bool jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ISatelliteMaskParameterTrackBeiDouProxy_SWIGUpcast")]
        public static extern IntPtr ISatelliteMaskParameterTrackBeiDouProxy_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ISatelliteMaskParameterTrackGalileoProxy_getTrackGalileo")]
        public static extern bool ISatelliteMaskParameterTrackGalileoProxy_getTrackGalileo(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ISatelliteMaskParameterTrackGalileoProxy_setTrackGalileo")]
        public static extern void ISatelliteMaskParameterTrackGalileoProxy_setTrackGalileo(HandleRef jarg1, bool jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ISatelliteMaskParameterTrackGalileoProxy_SWIGUpcast")]
        public static extern IntPtr ISatelliteMaskParameterTrackGalileoProxy_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ISatelliteMaskParameterTrackGLONASSProxy_getTrackGLONASS")]
        public static extern bool ISatelliteMaskParameterTrackGLONASSProxy_getTrackGLONASS(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ISatelliteMaskParameterTrackGLONASSProxy_setTrackGLONASS")]
        public static extern void ISatelliteMaskParameterTrackGLONASSProxy_setTrackGLONASS(HandleRef jarg1, bool jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ISatelliteMaskParameterTrackGLONASSProxy_SWIGUpcast")]
        public static extern IntPtr ISatelliteMaskParameterTrackGLONASSProxy_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ISatelliteMaskParameterTrackGPSProxy_getTrackGPS")]
        public static extern bool ISatelliteMaskParameterTrackGPSProxy_getTrackGPS(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ISatelliteMaskParameterTrackGPSProxy_setTrackGPS")]
        public static extern void ISatelliteMaskParameterTrackGPSProxy_setTrackGPS(HandleRef jarg1, bool jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ISatelliteMaskParameterTrackGPSProxy_SWIGUpcast")]
        public static extern IntPtr ISatelliteMaskParameterTrackGPSProxy_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ISatelliteMaskParameterTrackQZSSProxy_getTrackQZSS")]
        public static extern bool ISatelliteMaskParameterTrackQZSSProxy_getTrackQZSS(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ISatelliteMaskParameterTrackQZSSProxy_setTrackQZSS")]
        public static extern void ISatelliteMaskParameterTrackQZSSProxy_setTrackQZSS(HandleRef jarg1, bool jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ISatelliteMaskParameterTrackQZSSProxy_SWIGUpcast")]
        public static extern IntPtr ISatelliteMaskParameterTrackQZSSProxy_SWIGUpcast(IntPtr jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ISatelliteMaskParameterVector_getitem")]
        public static extern IntPtr ISatelliteMaskParameterVector_getitem(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ISatelliteMaskParameterVector_size")]
        public static extern uint ISatelliteMaskParameterVector_size(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IStaticSingleSurveyLogSessionProxy_SWIGUpcast")]
        public static extern IntPtr IStaticSingleSurveyLogSessionProxy_SWIGUpcast(IntPtr jarg1);

        /// <summary>
        /// The log info listener must outlive its registration on the session.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ISurveyLogSessionProxy_addLogInfoListener")]
        public static extern void ISurveyLogSessionProxy_addLogInfoListener(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ISurveyLogSessionProxy_getCurrentLogSettings")]
        public static extern IntPtr ISurveyLogSessionProxy_getCurrentLogSettings(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ISurveyLogSessionProxy_getFastStaticSurveyLogSession")]
        public static extern IntPtr ISurveyLogSessionProxy_getFastStaticSurveyLogSession(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ISurveyLogSessionProxy_getSurveyLogSessionType")]
        public static extern int ISurveyLogSessionProxy_getSurveyLogSessionType(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ISurveyLogSessionProxy_listSupportedSessionLogParameterTypes")]
        public static extern IntPtr ISurveyLogSessionProxy_listSupportedSessionLogParameterTypes(HandleRef jarg1);

        /// <summary>
        /// Remove with the same listener that was added.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ISurveyLogSessionProxy_removeLogInfoListener")]
        public static extern void ISurveyLogSessionProxy_removeLogInfoListener(HandleRef jarg1, HandleRef jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_CorrectionDataSourceTypeVector")]
        public static extern IntPtr new_CorrectionDataSourceTypeVector();

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_DatumRtcmGridResidualsUpdateProxy")]
        public static extern IntPtr new_DatumRtcmGridResidualsUpdateProxy(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_DatumRtcmParametersUpdateProxy")]
        public static extern IntPtr new_DatumRtcmParametersUpdateProxy(HandleRef jarg1);

        /// <summary>
        /// The progress value is passed as an unchecked int.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_DeleteFilesProgressProxy")]
        public static extern IntPtr new_DeleteFilesProgressProxy(int jarg1);

        /// <summary>
        /// The status is a plain int; the managed enum must share its numeric values with the
        /// native one.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_DialInStatusUpdateProxy")]
        public static extern IntPtr new_DialInStatusUpdateProxy(int jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_ICorrectionDataReceivedListenerProxy")]
        public static extern IntPtr new_ICorrectionDataReceivedListenerProxy();

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_IElectronicBubbleStateListenerProxy")]
        public static extern IntPtr new_IElectronicBubbleStateListenerProxy();

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_ILogInfoListenerProxy")]
        public static extern IntPtr new_ILogInfoListenerProxy();

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_IMountPointRequestCallbackProxy")]
        public static extern IntPtr new_IMountPointRequestCallbackProxy();

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_INmeaOutputListenerProxy")]
        public static extern IntPtr new_INmeaOutputListenerProxy();

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_IntVectorGNSS__SWIG_0")]
        public static extern IntPtr new_IntVectorGNSS__SWIG_0();

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_IPositioningParameterVector")]
        public static extern IntPtr new_IPositioningParameterVector();

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_IRTKConnectionStatusListener")]
        public static extern IntPtr new_IRTKConnectionStatusListener();

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_new_IRTKFeatureVector")]
        public static extern IntPtr new_IRTKFeatureVector();

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ReferenceStationProxy_getAdvancedBaseData")]
        public static extern IntPtr ReferenceStationProxy_getAdvancedBaseData(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ReferenceStationProxy_getAntennaHeight")]
        public static extern double ReferenceStationProxy_getAntennaHeight(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ReferenceStationProxy_getCoordinates")]
        public static extern IntPtr ReferenceStationProxy_getCoordinates(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ReferenceStationProxy_getID")]
        public static extern int ReferenceStationProxy_getID(HandleRef jarg1);

        /// <summary>
        /// The station name is copied out, and the native buffer is released by the marshaller.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ReferenceStationProxy_getName")]
        public static extern string ReferenceStationProxy_getName(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_ReferenceStationUpdateProxy_getReferenceStation")]
        public static extern IntPtr ReferenceStationUpdateProxy_getReferenceStation(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_RTKConnectionStatusUpdateProxy_getStatus")]
        public static extern int RTKConnectionStatusUpdateProxy_getStatus(HandleRef jarg1);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_RTKFeatureTypeVector_getitem")]
        public static extern int RTKFeatureTypeVector_getitem(HandleRef jarg1, int jarg2);

        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_RTKFeatureTypeVector_size")]
        public static extern uint RTKFeatureTypeVector_size(HandleRef jarg1);

        /// <summary>
        /// The export name puts SWIG before the type name instead of using the _SWIGUpcast suffix
        /// seen elsewhere. The EntryPoint must be kept in that form even though it breaks the
        /// pattern.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_SWIGICorrectionDataSourceRadioBaseSettingsProxyUpcast")]
        public static extern IntPtr SWIGICorrectionDataSourceRadioBaseSettingsProxyUpcast(IntPtr jarg1);

        /// <summary>
        /// Same reversed naming as the radio base settings upcast above; the string must match the
        /// export exactly.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_SWIGICorrectionDataSourceRadioRoverSettingsProxyUpcast")]
        public static extern IntPtr SWIGICorrectionDataSourceRadioRoverSettingsProxyUpcast(IntPtr jarg1);
    }
}

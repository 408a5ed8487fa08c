/*
 * Serves total-station instrument-error corrections by matching a requested error interface type
 * to a correction-value type on the proxy and wrapping the returned proxy in the matching adapter.
 * The constructor refuses a disconnected sensor and fetches the correction-values proxy once, and
 * GetError repeats the connection check before each lookup. Five interface types are recognised
 * and any other throws NotSupportedException. When the proxy returns null, the result is default,
 * which is null for these interface types.
 */
using System;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Corrections;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.InstrumentErrors;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.Interfaces.TotalStation.Corrections;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

namespace AutolockCalibrationBridge
{
   internal class CorrectionValues2: BrasatecCorrectionValuesBase
   {
      private readonly TotalStationSensor m_sensor;
      private readonly IBrasatecCorrectionValuesProxy m_brasatecCorrectionValues;

      public CorrectionValues2(TotalStationSensor sensor, IBrasatecInterfaceProxy brasatecInterface)
	   {
         m_sensor = sensor;
         // Checked before the proxy is fetched, so no instance is created for a sensor that is not
         // connected at construction time.
         if (m_sensor.ConnectionState != ConnectionState.Connected)
         {
            throw new Brimeto.Brasatec.NotConnectedException();
         }
         m_brasatecCorrectionValues = IBrasatecCorrectionValuesProxy.getBrasatecCorrectionValues(brasatecInterface);
      }
      
      public override TInstrumentError GetError<TInstrumentError>()
      {
          IInstrumentErrorProxy instrumentErrorProxy=null;
          // Checked again because the connection can drop after construction.
          if(m_sensor.ConnectionState != ConnectionState.Connected)
          {
              throw new Brimeto.Brasatec.NotConnectedException();
          }
         // Matching uses exact type equality, so asking for a derived or implementing type instead
         // of one of the listed interfaces falls through to NotSupportedException. For example,
         // GetError<ITrunnionAxisError>() skips the first three branches, fetches
         // IT_TrunnionAxisError and returns a TrunnionAxisErrorAdapter.
         if (typeof(TInstrumentError) == typeof(IOpticalCollimationError))
         {
             instrumentErrorProxy = m_brasatecCorrectionValues.getError(CorrectionValueTypeProxy.IT_OpticalCollimation);
             // The cast goes through object because there is no compile-time conversion from the
             // concrete adapter to the type parameter. The typeof check above decides which
             // adapter is built.
             return ((instrumentErrorProxy == null) ? (default(TInstrumentError)) : (TInstrumentError)(object)new OpticalCollimationErrorAdapter(instrumentErrorProxy));
         }
         if (typeof(TInstrumentError) == typeof(ITrackerCollimationError))
         {
             instrumentErrorProxy = m_brasatecCorrectionValues.getError(CorrectionValueTypeProxy.IT_TrackerCollimation);
             return ((instrumentErrorProxy == null) ? (default(TInstrumentError)) : (TInstrumentError)(object)new TrackerCollimationErrorAdapter(instrumentErrorProxy));
         }
         if (typeof(TInstrumentError) == typeof(IGreenHighPowerLaserCollimationError))
         {
             instrumentErrorProxy = m_brasatecCorrectionValues.getError(CorrectionValueTypeProxy.IT_GreenHighPowerLaserCollimationError);
             return ((instrumentErrorProxy == null) ? (default(TInstrumentError)) : (TInstrumentError)(object)new GreenLaserCollimationError(instrumentErrorProxy));
         }
         if (typeof(TInstrumentError) == typeof(ITrunnionAxisError))
         {
             instrumentErrorProxy = m_brasatecCorrectionValues.getError(CorrectionValueTypeProxy.IT_TrunnionAxisError);
             return ((instrumentErrorProxy == null) ? (default(TInstrumentError)) : (TInstrumentError)(object)new TrunnionAxisErrorAdapter(instrumentErrorProxy));
         }
         if (typeof(TInstrumentError) == typeof (ITiltOffset))
         {
             instrumentErrorProxy = m_brasatecCorrectionValues.getError(CorrectionValueTypeProxy.IT_TiltOffset);
             return ((instrumentErrorProxy == null) ? (default(TInstrumentError)) : (TInstrumentError)(object)new TiltOffsetAdapter(instrumentErrorProxy));
         }

         //if none of the above then throw not supported exception
         throw new NotSupportedException();
      }
   }
}

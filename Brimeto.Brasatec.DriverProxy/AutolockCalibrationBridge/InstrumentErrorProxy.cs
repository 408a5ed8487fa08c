/*
 * Adapters that turn a generic instrument-error proxy into concrete error types. Each one narrows
 * the proxy with a static IInstrumentErrorProxy conversion and passes the values read from it to
 * its base constructor. CorrectionValues2 builds them only after checking that the proxy is not
 * null, and nothing here checks again.
 */
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Corrections;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.InstrumentErrors;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.Interfaces.TotalStation.Corrections;

namespace AutolockCalibrationBridge
{
   internal class OpticalCollimationErrorAdapter: OpticalCollimationError
   {
      /// <summary>
      /// The narrowing helper is called once for each base argument, so the conversion runs twice
      /// per construction. A base-constructor initializer has nowhere to keep the result, and the
      /// helper has to be static because instance members are not available there.
      /// </summary>
      public OpticalCollimationErrorAdapter( IInstrumentErrorProxy instrumentErrorProxy )
         :base( getOpticalCollimationErrorProxy( instrumentErrorProxy ).getHorizontalAngle(), getOpticalCollimationErrorProxy( instrumentErrorProxy ).getVerticalAngle() )
      {
      }
      private static IOpticalCollimationErrorProxy getOpticalCollimationErrorProxy(IInstrumentErrorProxy proxy)
      {
         return IInstrumentErrorProxy.getOpticalCollimationError(proxy);
      }
   }

   internal class TrackerCollimationErrorAdapter : TrackerCollimationError
   {
      public TrackerCollimationErrorAdapter(IInstrumentErrorProxy instrumentErrorProxy)
         : base(getTrackerCollimationErrorProxy(instrumentErrorProxy).getHorizontalAngle(), getTrackerCollimationErrorProxy(instrumentErrorProxy).getVerticalAngle())
      {
      }
      private static ITrackerCollimationErrorProxy getTrackerCollimationErrorProxy(IInstrumentErrorProxy proxy)
      {
         return IInstrumentErrorProxy.getTrackerCollimationError(proxy);
      }
   }

   internal class TrunnionAxisErrorAdapter : TrunnionAxisError
   {
      /// <summary>
      /// Only a single angle is read, so here the conversion runs once.
      /// </summary>
      public TrunnionAxisErrorAdapter(IInstrumentErrorProxy instrumentErrorProxy)
         : base(getTrunnionAxisErrorProxy(instrumentErrorProxy).getAngle())
      {
      }
      private static ITrunnionAxisErrorProxy getTrunnionAxisErrorProxy(IInstrumentErrorProxy proxy)
      {
         return IInstrumentErrorProxy.getTrunnionAxisError(proxy);
      }
   }

   internal class TiltOffsetAdapter : TiltOffset
   {
       /// <summary>
       /// The trunnion and sighting values are read in that order as the two base-constructor
       /// arguments, and each read converts the proxy again.
       /// </summary>
       public TiltOffsetAdapter( IInstrumentErrorProxy instrumentErrorProxy )
         : base( getProxy( instrumentErrorProxy ).getTrunnion(), getProxy( instrumentErrorProxy ).getSighting() )
       {
       }
       private static ITiltOffsetProxy getProxy(IInstrumentErrorProxy proxy)
       {
           return IInstrumentErrorProxy.getTiltOffset(proxy);
       }
   }
}

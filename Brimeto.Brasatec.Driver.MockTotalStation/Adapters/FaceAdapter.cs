/*
 * Reports and switches the mock instrument's face by forwarding to the sensor's simulator, with a
 * sensor error check before each call.
 */
using System.Collections.Generic;

namespace Adapters
{
    using Brimeto.Brasatec.Driver.MockTotalStation;
    using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation;

    using Brimeto.Brasatec.Interfaces.TotalStation;

    internal class FaceAdapter : BrasatecFaceBase
    {
        private readonly MockSensor sensor;

        public FaceAdapter(MockSensor sensor)
            : base()
        {
            this.sensor = sensor;
        }


        /// <summary>
        /// Only the two faces are listed. GetFace likewise maps every simulator state to one of
        /// these two.
        /// </summary>
        public override IEnumerable<InstrumentFace> ListSupportedInstrumentFaces()
        {
            yield return InstrumentFace.Face1;
            yield return InstrumentFace.Face2;
        }

        public override InstrumentFace GetFace()
        {
            sensor.ThrowSensorErrors(true);

            // Any state in which the simulator does not report Face1 is returned as Face2.
            if (sensor.Simulator.IsInstrumentOnFace1())
            {
                return InstrumentFace.Face1;
            }

            return InstrumentFace.Face2;
        }

        public override void ChangeFace()
        {
            sensor.ThrowSensorErrors();

            sensor.Simulator.ChangeFace();
        }
    }
}

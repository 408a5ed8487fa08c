/*
 * Describes an event with function id 1 on interface 54 whose payload is two TwoPointValue items.
 * ToBinaryStream writes the first and then the second, and ParseBinaryStream reads them in that
 * order, so the two must not be swapped in either method. Func_Name returns a string that differs
 * from the class name.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
// ***** Server Event Driver -> target device ***********
    [DeviceEvent]
    internal class CollimationCalibrationCompleteEvent : DeviceEventFromServer<CollimationCalibrationCompleteEvent>
    {
        /// <summary>
        /// Returned by Func_Id. GetCameraCollimationPointsRequest, on the same interface, also uses
        /// 1 as its request code.
        /// </summary>
        public const byte EventCode = 1;
// ***** Constructors ***********
        public CollimationCalibrationCompleteEvent()
        {
            // Both measurements start as default-constructed TwoPointValue instances, so a new
            // event can be serialized at once.
            this.stCalib = new TwoPointValue();
            this.ftCalib = new TwoPointValue();
        }
        public CollimationCalibrationCompleteEvent(TwoPointValue stCalib, TwoPointValue ftCalib)
        {
            this.stCalib = stCalib;
            this.ftCalib = ftCalib;
        }
// ***** Data Members ***********

        TwoPointValue stCalib;
        TwoPointValue ftCalib;
// ***** Public Properties ***********
        public TwoPointValue FirstMeasurement
        {
            get { return this.stCalib; }
            set { this.stCalib = value; }
        }
        public TwoPointValue SecondMeasurement
        {
            get { return this.ftCalib; }
            set { this.ftCalib = value; }
        }
// ***** DeviceEventCollimationCalibrationMeasurementComplete Overidden Properities and Methods ***********
        public override byte Func_Id
        {
            get { return EventCode; }
        }
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
        public override String Func_Name
        {
            get { return "CollimationCalibrationMeasurementComplete"; }
        }
        public override byte Func_InterfaceId
        {
            get { return 54; }
        }
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // This order defines the wire layout: FirstMeasurement's field first, then
                // SecondMeasurement's.
                this.stCalib.ToBinaryStream(writer);
                this.ftCalib.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        } // ToBinaryStream
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack<TwoPointValue>(reader, out this.stCalib);
                Globals.UnPack<TwoPointValue>(reader, out this.ftCalib);
                // Set only after both values are read. A failure in either read sets ParseFailure
                // and rethrows.
                this.Parsed = ParsedStatus.FullyParsed;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.ParseFailure;
                throw;
            }
        } // ParseBinaryStream
    } // CollimationCalibrationCompleteEvent
} // App.Variables

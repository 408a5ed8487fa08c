/*
 * Carries a frame mode and two TwoPointValue corners for command 47 and writes them as a request
 * payload, in the order mode, first corner, second corner. The defaults are enum zero and two new
 * TwoPointValue instances, and the constructor and properties replace them directly. The class is
 * marked Obsolete, so references to it raise compiler warnings.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
    [Request]
    [Obsolete]
    internal class StartPanoramaRectangularFrameRequest : DeviceRequest<StartPanoramaRectangularFrameRequest>
    {
        private FrameMode mode;

        /// <summary>
        /// Written before secondCorner; swapping the two fields' writes swaps the corners in the
        /// payload.
        /// </summary>
        private TwoPointValue firstCorner;

        private TwoPointValue secondCorner;

        /// <summary>
        /// Func_Id repeats 47 as a literal, so this constant, that getter and the response's
        /// CommandCode must be kept in step.
        /// </summary>
        public const byte CommandCode = 47;

        public StartPanoramaRectangularFrameRequest()
        {
            // Zero is always assignable to an enum, whether or not FrameMode names a member for
            // it.
            this.mode = 0;
            this.firstCorner = new TwoPointValue();
            this.secondCorner = new TwoPointValue();
        }

        /// <summary>
        /// Stores mode and both corners as given, with no check on how the corners relate to each
        /// other.
        /// </summary>
        public StartPanoramaRectangularFrameRequest(FrameMode mode, TwoPointValue firstCorner, TwoPointValue secondCorner)
        {
            this.mode = mode;
            this.firstCorner = firstCorner;
            this.secondCorner = secondCorner;
        }

        public FrameMode Mode
        {
            get
            {
                return this.mode;
            }

            set
            {
                this.mode = value;
            }
        }

        public TwoPointValue FirstCorner
        {
            get
            {
                return this.firstCorner;
            }

            set
            {
                this.firstCorner = value;
            }
        }

        public TwoPointValue SecondCorner
        {
            get
            {
                return this.secondCorner;
            }

            set
            {
                this.secondCorner = value;
            }
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        public override byte Func_Id
        {
            get
            {
                return 47;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "StartPanoramaRectangularFrame";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 14;
            }
        }

        public override TU16 DefaultTimeOut
        {
            get
            {
                return (TU16)0;
            }
        }

        /// <summary>
        /// The mode is written as an enum, then each corner serializes itself, first before second.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                TrblSerializeRoot.WriteEnum<FrameMode>(this.mode, writer);
                this.firstCorner.ToBinaryStream(writer);
                this.secondCorner.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                // Rethrows the exception unchanged; no Parsed status is set on the write path.
                throw;
            }
        }
    }
}

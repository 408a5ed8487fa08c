/*
 * Exposes the proxy's speed sub-object as a frequency and vertical-speed resolution. Every getter
 * and setter forwards to the proxy, and nothing is written to the base class. UpdateFromProxy is
 * empty because there is no local copy to refresh, and the constructor does not call it.
 */
namespace App.Scanning
{
    using Brimeto.Brasatec;
    using Brimeto.Brasatec.DriverCommon.Interfaces.Scanner;
    using Brimeto.Brasatec.DriverProxy.Scanner.Wrapper;
    using Brimeto.Brasatec.DriverProxy.Common.Bridge;

    class SpeedResolution : Brimeto.Brasatec.DriverCommon.Interfaces.Scanner.ResolutionSpeed, IProxyObjectHolder<IScanResolutionProxy>
    {
        private readonly IScanResolutionProxy proxyObject;

        /// <summary>
        /// Looked up anew on each access, so it follows whatever the holder's proxy currently
        /// returns.
        /// </summary>
        private IResolutionSpeedProxy ResolutionSpeedProxy
        {
            get { return IScanResolutionProxy.getResolutionSpeed(this.ProxyObject); }
        }

        public SpeedResolution(IScanResolutionProxy proxyObject)
        {
            this.proxyObject = proxyObject;
        }

        public IScanResolutionProxy ProxyObject { get { return this.proxyObject; } }

        /// <summary>
        /// Kept only to satisfy IProxyObjectHolder; unlike the angular and spatial wrappers, this
        /// class has no base-side state to sync.
        /// </summary>
        public void UpdateFromProxy()
        {
        }

        public override double Frequency
        {
            get
            {
                return this.ResolutionSpeedProxy.getFrequency();
            }
            set
            {
                // The value is forwarded without checking it against FrequencyMin or FrequencyMax,
                // and the base setter is not called.
                this.ResolutionSpeedProxy.setFrequency(value);
            }
        }

        public override double FrequencyMax
        {
            get
            {
                return this.ResolutionSpeedProxy.getFrequencyMax();
            }
        }

        public override double FrequencyMin
        {
            get
            {
                return this.ResolutionSpeedProxy.getFrequencyMin();
            }
        }

        public override double VerticalSpeed
        {
            get
            {
                return this.ResolutionSpeedProxy.getVerticalSpeed();
            }
            set
            {
                // Forwarded unchecked as well, without comparing it to VerticalSpeedMin or
                // VerticalSpeedMax, and the base value is left untouched.
                this.ResolutionSpeedProxy.setVerticalSpeed(value);
            }
        }

        public override double VerticalSpeedMax
        {
            get
            {
                return this.ResolutionSpeedProxy.getVerticalSpeedMax();
            }
        }

        public override double VerticalSpeedMin
        {
            get
            {
                return this.ResolutionSpeedProxy.getVerticalSpeedMin();
            }
        }
    }
}

/*
 * Exposes a capture-parameter proxy through the frame interface, which lets callers pick a frame
 * to capture a subset of the sensor. Frame types come from the proxy's frame view and are
 * translated with FrameBridge.FrameTypeMap, and CreateFrame checks a requested type against that
 * list before asking the proxy to build the frame. The Frame property keeps a wrapped IFrame in
 * m_frame. On the first read it takes the proxy's current frame, or a clone of the default one,
 * wraps it and writes it back to the proxy. After that, reads return the cached wrapper without
 * asking the proxy again, and UpdateFromProxy does not clear it.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Utilities.Frame;
using Brimeto.Brasatec.Interfaces.Utilities.Types;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using FrameBridge = Brimeto.Brasatec.DriverProxy.Common.Bridge.Utilities.Frame.Frame;

#endregion

namespace ImagingProperties
{
    /// <summary>
    ///     Implements ICaptureParameterFrame proxy object.
    /// </summary>
    internal class PanoramicCaptureParameter : ICaptureParameterFrame, IPanoramicCaptureParameter, ICaptureParameter, IProxyObjectHolder<ICaptureParameterProxy>
    {
        #region Private Data Members

        /// <summary>
        ///     Holds the ICaptureParameterProxy object.
        /// </summary>
        private readonly ICaptureParameterProxy m_captureParameterProxy;

        /// <summary>
        ///     Holds the ICaptureParameterFrameProxy object, by calling the API
        ///     interface function to return the frame capture (to only capture
        ///     a subset of the sensor for speedup).
        /// </summary>
        private ICaptureParameterFrameProxy CaptureParameterFrameProxyObject
        {
            // The frame view is fetched from the proxy on every access instead of being stored.
            get { return ICaptureParameterProxy.getCaptureParameterFrame(ProxyObject); }
        }

        /// <summary>
        ///     Holds the IFrame object. 
        /// </summary>
        private IFrame m_frame;

        #endregion

        #region Constructor

        /// <summary>
        ///     Initializes a new instance of the PanoramicCaptureParameter class.
        /// </summary>
        /// <param name="captureParameterProxy"> Holds the ICaptureParameterProxy object. </param>
        public PanoramicCaptureParameter(ICaptureParameterProxy captureParameterProxy)
        {
            m_captureParameterProxy = captureParameterProxy;
        }        

        #endregion

        #region Public Properties

        /// <see cref="ICaptureParameter.Type"/>
        public CaptureParameterType Type
        {
            get { return CaptureParameterType.Frame;}
        }

        #endregion

        #region Public Methods

        /// <see cref="ICaptureParameterFrame.ListAllFrameTypes"/>
        public IEnumerable<FrameType> ListAllFrameTypes()
        {
            foreach (var frameTypeProxy in CaptureParameterFrameProxyObject.listAllFrameTypes())
            {
                yield return FrameBridge.FrameTypeMap.Map.MapValueToKey(frameTypeProxy);
            }
        }

        /// <see cref="ICaptureParameterFrame.CreateFrame"/>
        public IFrame CreateFrame(FrameType frameType)
        {
            // Contains enumerates ListAllFrameTypes, so this step costs one proxy listing, and an
            // unlisted type fails here before anything is created.
            if (!ListAllFrameTypes().Contains(frameType))
            {
                throw new ArgumentException("Unsupported frame type.");
            }

            // The type is mapped to its proxy value, the proxy builds the frame, and MapFrame
            // wraps the result as an IFrame.
            return FrameBridge.MapFrame(CaptureParameterFrameProxyObject.createFrame(FrameBridge.FrameTypeMap.Map.MapKeyToValue(frameType)));
        }

        #endregion

        #region ICaptureParameterFrame Members

        /// <see cref="ICaptureParameterFrame.Frame"/>
        public IFrame Frame
        {
            get
            {
                // Only the first read reaches the proxy, and later reads return the same wrapper.
                if (null == m_frame)
                {
                    var frame = CaptureParameterFrameProxyObject.getFrame();

                    if (null == frame)
                    {
                        // When the proxy has no current frame, a clone of the default frame
                        // becomes the active one rather than the default object itself.
                        frame = CaptureParameterFrameProxyObject.getDefaultFrame().clone();
                    }

                    m_frame = FrameBridge.MapFrame(frame);
                    // Writing the frame back makes the proxy hold exactly the object the cached
                    // wrapper was built from, including a freshly cloned default.
                    CaptureParameterFrameProxyObject.setFrame(frame);
                }

                return m_frame;
            }
            set
            {
                // Only IFrame implementations that expose an IFrameProxy can be handed to the
                // proxy.
                var frameProxyHolder = value as IProxyObjectHolder<IFrameProxy>;

                if (null == frameProxyHolder)
                {
                    // Any other implementation is rejected here, before the cache or the proxy is
                    // touched.
                    throw new ArgumentException("Unknown IFrame subclass");
                }

                // The cache keeps the caller's own object, so later reads return that same
                // instance.
                m_frame = value;
                CaptureParameterFrameProxyObject.setFrame(frameProxyHolder.ProxyObject);
            }
        }

        #endregion

        #region IProxyObjectHolder<ICaptureParameterProxy> Members

        /// <see cref="IProxyObjectHolder&lt;ICaptureParameterProxy&gt;.ProxyObject"/>
        public ICaptureParameterProxy ProxyObject
        {
            // The proxy reference is readonly and set only in the constructor.
            get { return m_captureParameterProxy; }
        }

        /// <see cref="IProxyObjectHolder&lt;ICaptureParameterProxy&gt;.UpdateFromProxy"/>
        public void UpdateFromProxy()
        {
        }

        #endregion
    }
}

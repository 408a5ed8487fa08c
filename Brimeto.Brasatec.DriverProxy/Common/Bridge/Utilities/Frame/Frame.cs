using System;
using System.Collections.Generic;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.Interfaces.Utilities.Frame;
using Brimeto.Brasatec.Interfaces.Utilities.Types;

namespace Brimeto.Brasatec.DriverProxy.Common.Bridge.Utilities.Frame
{
    /// <summary>
    /// Wraps native frames in the managed frame interfaces. Every adapter reads and writes the
    /// native frame directly, so nothing is cached.
    /// </summary>
    public static class Frame
    {
        /// <summary>
        /// Declares no Fill override: the managed and native frame types are paired by name.
        /// </summary>
        public class FrameTypeMap : MappingTable<FrameTypeMap, FrameType, FrameTypeProxy>
        {
        }

        /// <summary>
        /// Picks the adapter from the type the native frame reports. A null frame gives null.
        /// </summary>
        public static IFrame MapFrame(IFrameProxy frame)
        {
            if (frame == null)
                return null;
            // The adapter class follows the type the native frame reports; a mapped type with no
            // case below falls through to the ArgumentException.
            switch (FrameTypeMap.Map.MapValueToKey(frame.getFrameType()))
            {
                case FrameType.Rectangular:
                    return new RectangularFrame(frame);
                case FrameType.Polygonal:
                    return new PolygonalFrame(frame);
                case FrameType.Area:
                    return new AreaFrame(frame);
                case FrameType.Ring:
                    return new RingFrame(frame);
                case FrameType.Dome:
                    return new DomeFrame(frame);
                case FrameType.Full:
                    return new FullFrame(frame);
            }
            throw new ArgumentException("Unsupported frame type.");
        }

        /// <summary>
        /// Builds a new managed value from the two angles; later changes to the native frame are
        /// not reflected in it.
        /// </summary>
        internal static HaVaAngles ToHaVaAngles(HaVaAnglesProxy angles)
        {
            return new HaVaAngles(angles.getHorizontalAngle(), angles.getVerticalAngle());
        }

        /// <summary>
        /// Inverse of ToHaVaAngles; the native side receives the two angle values in the same
        /// horizontal, vertical order.
        /// </summary>
        internal static HaVaAnglesProxy ToProxy(HaVaAngles angles)
        {
            return new HaVaAnglesProxy(angles.HorizontalAngle, angles.VerticalAngle);
        }

        /// <summary>
        /// The members every frame shape has: type, bounds and vertical limits.
        /// </summary>
        private abstract class ProxyFrame : IFrame, IFrameBounds, IFrameVerticalLimits, IProxyObjectHolder<IFrameProxy>
        {
            /// <summary>
            /// The native frame is not checked for null here; MapFrame filters null, but
            /// BoundingFrame passes the native result straight in.
            /// </summary>
            protected ProxyFrame(IFrameProxy proxy)
            {
                ProxyObject = proxy;
            }

            public IFrameProxy ProxyObject { get; private set; }

            /// <summary>
            /// Empty because every member reads the native frame on each access; there is no
            /// managed state to refresh.
            /// </summary>
            public void UpdateFromProxy()
            {
            }

            public FrameType FrameType
            {
                get { return FrameTypeMap.Map.MapValueToKey(ProxyObject.getFrameType()); }
            }

            /// <summary>
            /// Frames are compared by the native side; a frame without a native object is never
            /// equal.
            /// </summary>
            public bool Equals(IFrame other)
            {
                IProxyObjectHolder<IFrameProxy> holder = other as IProxyObjectHolder<IFrameProxy>;
                // Equality ignores the managed adapter class and depends only on the native equals
                // of the two frames.
                return holder != null && ProxyObject.equals(holder.ProxyObject);
            }

            public IFrameRectangular BoundingFrame
            {
                // Each read builds a new wrapper around a fresh native bounding frame, so two
                // reads are not the same reference; compare them with Equals.
                get { return new RectangularFrame(IFrameProxy.getFrameBounds(ProxyObject).getBoundingFrame()); }
            }

            public double HorizontalSpan
            {
                get { return IFrameProxy.getFrameBounds(ProxyObject).getHorizontalSpan(); }
            }

            public double VerticalSpan
            {
                get { return IFrameProxy.getFrameBounds(ProxyObject).getVerticalSpan(); }
            }

            /// <summary>
            /// Each limit read fetches the vertical-limits view again, so min and max are two
            /// separate native calls.
            /// </summary>
            public double VerticalLimitMin
            {
                get { return IFrameProxy.getFrameVerticalLimits(ProxyObject).getVerticalLimitMin(); }
            }

            public double VerticalLimitMax
            {
                get { return IFrameProxy.getFrameVerticalLimits(ProxyObject).getVerticalLimitMax(); }
            }
        }

        private class RectangularFrame : ProxyFrame, IFrameRectangular
        {
            public RectangularFrame(IFrameProxy proxy) : base(proxy)
            {
            }

            public HaVaAngles UpperLeftCorner
            {
                get { return ToHaVaAngles(IFrameProxy.getFrameRectangular(ProxyObject).getUpperLeftCorner()); }
            }

            public HaVaAngles LowerRightCorner
            {
                get { return ToHaVaAngles(IFrameProxy.getFrameRectangular(ProxyObject).getLowerRightCorner()); }
            }

            public void SetOppositeCorners(HaVaAngles upperleft, HaVaAngles lowerRight)
            {
                // Both corners go to the native frame in one call; there is no setter for a single
                // corner.
                IFrameProxy.getFrameRectangular(ProxyObject).setOppositeCorners(ToProxy(upperleft), ToProxy(lowerRight));
            }
        }

        private class PolygonalFrame : ProxyFrame, IFramePolygonal
        {
            public PolygonalFrame(IFrameProxy proxy) : base(proxy)
            {
            }

            /// <summary>
            /// A copy of the vertices; changing the returned collection does not change the frame,
            /// setting a collection does.
            /// </summary>
            public ICollection<HaVaAngles> VertexList
            {
                get
                {
                    List<HaVaAngles> vertices = new List<HaVaAngles>();
                    // Vertices keep the order the native list returns them in.
                    foreach (HaVaAnglesProxy vertex in IFrameProxy.getFramePolygonal(ProxyObject).getVertexList())
                        vertices.Add(ToHaVaAngles(vertex));
                    return vertices;
                }
                set
                {
                    // The whole list is replaced. A null value throws NullReferenceException in
                    // the loop; an empty collection is sent as an empty vector.
                    HaVaAnglesVector vertices = new HaVaAnglesVector();
                    foreach (HaVaAngles vertex in value)
                        vertices.Add(ToProxy(vertex));
                    IFrameProxy.getFramePolygonal(ProxyObject).setVertexList(vertices);
                }
            }
        }

        private class AreaFrame : ProxyFrame, IFrameArea
        {
            public AreaFrame(IFrameProxy proxy) : base(proxy)
            {
            }

            public double StartHorizontalAngle
            {
                get { return IFrameProxy.getFrameArea(ProxyObject).getStartHorizontalAngle(); }
                set { IFrameProxy.getFrameArea(ProxyObject).setStartHorizontalAngle(value); }
            }

            public double StopHorizontalAngle
            {
                get { return IFrameProxy.getFrameArea(ProxyObject).getStopHorizontalAngle(); }
                set { IFrameProxy.getFrameArea(ProxyObject).setStopHorizontalAngle(value); }
            }
        }

        private class RingFrame : ProxyFrame, IFrameRing
        {
            public RingFrame(IFrameProxy proxy) : base(proxy)
            {
            }

            public double StartVerticalAngle
            {
                get { return IFrameProxy.getFrameRing(ProxyObject).getStartVerticalAngle(); }
                set { IFrameProxy.getFrameRing(ProxyObject).setStartVerticalAngle(value); }
            }

            public double StopVerticalAngle
            {
                get { return IFrameProxy.getFrameRing(ProxyObject).getStopVerticalAngle(); }
                set { IFrameProxy.getFrameRing(ProxyObject).setStopVerticalAngle(value); }
            }
        }

        private class DomeFrame : ProxyFrame, IFrameDome
        {
            public DomeFrame(IFrameProxy proxy) : base(proxy)
            {
            }

            public double VerticalAngle
            {
                get { return IFrameProxy.getFrameDome(ProxyObject).getVerticalAngle(); }
                set { IFrameProxy.getFrameDome(ProxyObject).setVerticalAngle(value); }
            }
        }

        /// <summary>
        /// Adds nothing beyond the common members of ProxyFrame.
        /// </summary>
        private class FullFrame : ProxyFrame, IFrameFull
        {
            public FullFrame(IFrameProxy proxy) : base(proxy)
            {
            }
        }
    }
}

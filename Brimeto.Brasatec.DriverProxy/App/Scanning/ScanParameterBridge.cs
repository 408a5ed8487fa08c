/*
 * Puts the scan-parameter interface on top of a proxy object, which holds the actual state. Frame
 * and Resolution are wrapped lazily. On the first read, a missing proxy value is replaced by a
 * clone of the proxy's default, and that value is written back to the proxy. The wrapper is then
 * cached so later reads return the same object. The point format, file path, type lists and
 * estimates are not cached; each call goes through to the proxy. Enum values are translated both
 * ways through the nested mapping tables.
 */
using System;
using System.Collections.Generic;

using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.Scanner;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Bridge.Utilities.Frame;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.Scanner.Wrapper;
using Brimeto.Brasatec.Interfaces.Scanner;
using Brimeto.Brasatec.Interfaces.Scanner.Points;
using Brimeto.Brasatec.Interfaces.Utilities.Frame;
using Brimeto.Brasatec.Interfaces.Utilities.Time;
using Brimeto.Brasatec.Interfaces.Utilities.Types;
using FrameMapper = Brimeto.Brasatec.DriverProxy.Common.Bridge.Utilities.Frame.Frame;

namespace App.Scanning
{
	/// <summary>
	/// The setters accept only objects that also implement IProxyObjectHolder, so values must come
	/// from the proxy side, for example from CreateScanFrame or CreateScanResolution.
	/// </summary>
	internal class ScanParameterBridge: IScanParameter, IProxyObjectHolder<IScanParameterProxy>
	{
		// constructor
		public ScanParameterBridge(IScanParameterProxy proxyObject)
		{
			m_proxyObject = proxyObject;
		}

 

		// IScanParameter interface
		public IFrame Frame
		{
			get
			{
				// Once a frame wrapper exists it is returned without asking the proxy again, so
				// later changes made directly on the proxy are not seen here.
				if (m_frame != null)
					return m_frame;

				IFrameProxy frame = ProxyObject.getFrame();

				// If the proxy has no frame yet, a clone of its default frame is used, so changing
				// it does not alter the default itself.
				if (frame == null)
					frame = ProxyObject.getDefaultFrame().clone();

				m_frame = FrameMapper.MapFrame(frame);
				// The chosen frame is written back so the proxy and the cached wrapper refer to
				// the same frame from now on.
				ProxyObject.setFrame(frame);

				return m_frame;
			}
			set
			{
				IProxyObjectHolder<IFrameProxy> proxyFrame = value as IProxyObjectHolder<IFrameProxy>;
					
				// A frame that does not carry a proxy object cannot be passed on, so it is
				// rejected with ArgumentException.
				if (proxyFrame == null)
					throw new ArgumentException("Unknown IFrame subclass", "value");

				m_frame = value;
						
				ProxyObject.setFrame(proxyFrame.ProxyObject);
			}
		}

		public PointFormatType PointFormatType
		{
			get
			{
				// Translated from the proxy's value on every read; the proxy is the only store for
				// the point format.
				return PointFormatMap.Map.MapValueToKey(ProxyObject.getPointFormatType());
			}
			set
			{
				ProxyObject.setPointFormatType(PointFormatMap.Map.MapKeyToValue(value));
			}
		}

		public IScanResolution Resolution
		{
			get
			{
				// Works like the Frame getter: cache first, then the proxy's resolution, then a
				// clone of its default, which is written back to the proxy.
				if (m_resolution != null)
					return m_resolution;

				IScanResolutionProxy resolution = ProxyObject.getResolution();

				if (resolution == null)
					resolution = ProxyObject.getDefaultResolution().clone();

				m_resolution = map(resolution);
				ProxyObject.setResolution(resolution);

				return m_resolution;
			}
			set
			{
				// As with Frame, only a resolution that carries a proxy object can be stored;
				// anything else throws.
				IProxyObjectHolder<IScanResolutionProxy> scanResolution = value as IProxyObjectHolder<IScanResolutionProxy>;

				if (scanResolution == null)
					throw new ArgumentException("Unknown subclass of IScanResolution", "value");

				m_resolution = value;
				ProxyObject.setResolution(scanResolution.ProxyObject);
			}
		}

		public string ScanFilePath
		{
			get
			{
				return ProxyObject.getScanFilePath();
			}
			set
			{
				ProxyObject.setScanFilePath(value);
			}
		}

 

		public IAsyncResult BeginEstimateScan(AsyncCallback callback, object state)
		{
			// Runs EstimateScan through AsyncHelper; EndEstimateScan returns its result.
			return AsyncHelper.BeginMethod(EstimateScan, callback, state);
		}

		public IFrame CreateScanFrame(FrameType scanFrameType)
		{
			// The type is translated to the proxy's enum, and the proxy builds the frame, which is
			// then wrapped. The new frame is not cached; assigning it to Frame is what applies it.
			return FrameMapper.MapFrame(ProxyObject.createScanFrame(FrameMapper.FrameTypeMap.Map.MapKeyToValue(scanFrameType)));
		}

		public IScanResolution CreateScanResolution(ResolutionType resolutionType)
		{
			// Translates the type to the proxy's enum and wraps the resolution the proxy builds;
			// it is not applied until assigned to Resolution.
			return map(ProxyObject.createScanResolution(ResolutionTypeMap.Map.MapKeyToValue(resolutionType)));
		}

		private IScanResolution map(IScanResolutionProxy proxyResolution)
		{

			// Picks the wrapper class from the proxy's own type. Both preset kinds share
			// PresetResolution, and an unlisted type throws ArgumentOutOfRangeException.
			switch (proxyResolution.getResolutionType())
			{
				default:

					throw new ArgumentOutOfRangeException();

				case ResolutionTypeProxy.ResolutionType_Angular:
					return new AngularResolution(proxyResolution);

				case ResolutionTypeProxy.ResolutionType_Spatial:
					return new SpatialResolution(proxyResolution);

				case ResolutionTypeProxy.ResolutionType_PresetAngles:
				case ResolutionTypeProxy.ResolutionType_PresetSpatials:
					return new PresetResolution(proxyResolution);

				case ResolutionTypeProxy.ResolutionType_Speed:
					return new SpeedResolution(proxyResolution);

				case ResolutionTypeProxy.ResolutionType_TimeBased:
					return new TimeBasedResolution(proxyResolution);
			}
		}

		public IScanEstimate EndEstimateScan(IAsyncResult asyncResult)
		{
			return AsyncHelper.EndMethod<IScanEstimate>(asyncResult);
		}

		public IScanEstimate EstimateScan()
		{
			return MapScanEstimate(ProxyObject.estimateScan());
		}

		/// <summary>
		/// Converts the proxy's time figures to TimeSpan, reading them as seconds; 90.5, for
		/// example, becomes 1 minute 30.5 seconds. The three point counts are passed through
		/// unchanged.
		/// </summary>
		internal static IScanEstimate MapScanEstimate(IScanEstimateProxy scanEstimate)
		{
			TimeEstimateProxy timeEstimate = scanEstimate.getTimeEstimate();

			return new ScanEstimate(new TimeEstimate(TimeSpan.FromSeconds(timeEstimate.getTimeElapsed()),
													TimeSpan.FromSeconds(timeEstimate.getTimeRemaining()),
													TimeSpan.FromSeconds(timeEstimate.getPredictedDuration())),
									scanEstimate.getPointsNumberScanned(),
									scanEstimate.getPointsNumberRemaining(),
									scanEstimate.getPointsNumberPredicted());

		}

		public IEnumerable<FrameType> ListAllFrameTypes()
		{
			List<FrameType> resultList = new List<FrameType>();

			// Each proxy frame type is translated back through FrameTypeMap. The full list is
			// built at once, not as a lazy sequence.
			foreach (FrameTypeProxy frameTypeProxy in ProxyObject.listAllFrameTypes())
				resultList.Add(FrameMapper.FrameTypeMap.Map.MapValueToKey(frameTypeProxy));

			return resultList;
		}

		public IEnumerable<PointFormatType> ListAllPointFormatTypes()
		{
			List<PointFormatType> result = new List<PointFormatType>();

			foreach (PointFormatTypeProxy pointFormatTypeProxy in ProxyObject.listAllPointFormatTypes())
				result.Add(PointFormatMap.Map.MapValueToKey(pointFormatTypeProxy));

			return result;
		}

		public IEnumerable<ResolutionType> ListAllScanResolutionTypes()
		{
			var resultList = new List<ResolutionType>();

			foreach (var resolutionTypeProxy in ProxyObject.listAllScanResolutionTypes())
				resultList.Add(ResolutionTypeMap.Map.MapValueToKey(resolutionTypeProxy));

			return resultList;
		}

		public IScanParameterProxy ProxyObject
		{
			// Also serves the holder interface that the Frame and Resolution setters of other
			// bridges look for.
			get { return m_proxyObject; }
		}

		/// <summary>
		/// The cached frame and resolution wrappers are left as they are; only the setters replace
		/// them.
		/// </summary>
		public void UpdateFromProxy()
		{
			// nothing to update
		}



		// members
		private IFrame m_frame; // field used for casted Frame member of m_proxyObject
		private IScanResolution m_resolution; // field used for casted Resolution member of m_proxyObject
		private readonly IScanParameterProxy m_proxyObject; // a proxy object that contains the data and implements interface

		// maping of value - key 
		internal class PointFormatMap : MappingTable<PointFormatMap, PointFormatType, PointFormatTypeProxy>
		{
			/// <summary>
			/// Pairs each point format with the proxy's value; the getter uses MapValueToKey and
			/// the setter MapKeyToValue.
			/// </summary>
			protected override void Fill()
			{
				Add(PointFormatType.Cartesian3DPoint, PointFormatTypeProxy.PointFormat_CartesianCoordinates);
				Add(PointFormatType.Cartesian3DPointAndLuminance, PointFormatTypeProxy.PointFormat_CartesianCoordinatesAndLuminance);
				Add(PointFormatType.Cartesian3DPointLuminanceRgb, PointFormatTypeProxy.PointFormat_CartesianCoordinatesLuminanceRGB);
			}
		}

		// maping of value - key 
		private class ResolutionTypeMap : MappingTable<ResolutionTypeMap, ResolutionType, ResolutionTypeProxy>
		{
			/// <summary>
			/// Six pairs, one for each resolution type on either side. Create uses MapKeyToValue
			/// and the type list uses MapValueToKey.
			/// </summary>
			protected override void Fill()
			{
				Add(ResolutionType.Angular, ResolutionTypeProxy.ResolutionType_Angular);
				Add(ResolutionType.Spatial, ResolutionTypeProxy.ResolutionType_Spatial);
				Add(ResolutionType.AngularPreset, ResolutionTypeProxy.ResolutionType_PresetAngles);
				Add(ResolutionType.SpatialPreset, ResolutionTypeProxy.ResolutionType_PresetSpatials);
				Add(ResolutionType.SpeedBased, ResolutionTypeProxy.ResolutionType_Speed);
				Add(ResolutionType.TimeBased, ResolutionTypeProxy.ResolutionType_TimeBased);
			}
		}
	}



}

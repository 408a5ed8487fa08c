/*
 * Wraps a camera-feature proxy so that callers use the interface-side capture parameter types
 * instead of the proxy ones. Every call that takes or returns a parameter type translates it
 * through the CameraAdapter.CaptureParameterTypeMap table before or after reaching the proxy. The
 * feature type and the proxy are fixed at construction.
 */
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using System.Collections.Generic;

namespace ImagingProperties
{
	internal class CameraFeatureAdapter : ICameraFeature, IProxyObjectHolder<ICameraFeatureProxy>
	{
		private readonly CameraFeatureType m_featureType;
		private readonly ICameraFeatureProxy m_proxyObject;

		public CameraFeatureAdapter(CameraFeatureType featureType, ICameraFeatureProxy featureProxy)
		{
			// properties
			m_featureType = featureType;
			m_proxyObject = featureProxy;
		}

		public CameraFeatureType FeatureType
		{
			get 
			{
				return m_featureType;
			}
		}

		/// <summary>
		/// The map is checked first, and &amp;&amp; short-circuits, so a type with no proxy
		/// counterpart gives false without the proxy ever being asked.
		/// </summary>
		public bool IsSupported(CaptureParameterType captureParameterType)
		{
			return MappingTable<CameraAdapter.CaptureParameterTypeMap, CaptureParameterType, CaptureParameterTypeProxy>.Map.HasValueForKey(captureParameterType)
				&& ProxyObject.isSupported(MappingTable<CameraAdapter.CaptureParameterTypeMap, CaptureParameterType, CaptureParameterTypeProxy>.Map.MapKeyToValue(captureParameterType));
		}

		public ICaptureParameter CreateCaptureParameter(CaptureParameterType type)
		{
			// The type is mapped to its proxy value, the proxy creates the parameter, and
			// CameraAdapter.CreateCaptureParameter wraps the proxy result for the caller.
			return CameraAdapter.CreateCaptureParameter(ProxyObject.createCaptureParameter(MappingTable<CameraAdapter.CaptureParameterTypeMap, CaptureParameterType, CaptureParameterTypeProxy>.Map.MapKeyToValue(type)));
		}

		public IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes()
		{
			CaptureParameterTypeVector proxyVector = ProxyObject.listSupportedCaptureParameterTypes();
			// Proxy types with no entry in the map are skipped, so the result can be shorter than
			// the proxy vector. Because this is an iterator, the proxy is queried only when
			// enumeration starts.
			foreach (CaptureParameterTypeProxy proxyType in proxyVector)
			{
				if (MappingTable<CameraAdapter.CaptureParameterTypeMap, CaptureParameterType, CaptureParameterTypeProxy>.Map.HasKeyForValue(proxyType))
				{
					yield return MappingTable<CameraAdapter.CaptureParameterTypeMap, CaptureParameterType, CaptureParameterTypeProxy>.Map.MapValueToKey(proxyType);
				}
			}
		}

		public ICameraFeatureProxy ProxyObject
		{
			get
			{
				return m_proxyObject;
			}
		}

		/// <summary>
		/// Left empty because no value read from the proxy is stored here; each member asks the
		/// proxy directly.
		/// </summary>
		public void UpdateFromProxy()
		{
		}

	}
}

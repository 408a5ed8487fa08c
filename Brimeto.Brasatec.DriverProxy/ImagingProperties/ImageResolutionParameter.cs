/*
 * Adapts a wrapped driver capture-parameter proxy to the public image-resolution capture-parameter
 * interface. Each query or change fetches the image-resolution view from the held proxy at the
 * time of the call. It then translates between the public Resolution values and the driver's
 * ResolutionProxy values through the nested two-way mapping table. Only the proxy reference is
 * stored, so each read goes back to the driver.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Image;
namespace ImagingProperties
{
  using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;

  internal class ImageResolutionParameter : ICaptureParameterImageResolution, IProxyObjectHolder<Brimeto.Brasatec.DriverProxy.Vision.Wrapper.ICaptureParameterProxy>
  {
    /// <summary>
    /// Lookups in both directions rely on the pairs added in Fill, such as VGA640x480 to R_VGA.
    /// </summary>
    private class ResolutionMappingTable : MappingTable<ResolutionMappingTable, Resolution, ResolutionProxy>
    {
      protected override void Fill() // Resolution, ResolutionProxy
      {
        this.Add(Resolution.VGA640x480, ResolutionProxy.R_VGA);
        this.Add(Resolution.QVGA320x240, ResolutionProxy.R_QVGA320x240);
        this.Add(Resolution.QQVGA160x120, ResolutionProxy.R_QQVGA160x120);
        this.Add(Resolution.WVGA752x480, ResolutionProxy.R_WVGA752x480);
        this.Add(Resolution.WVGA4TH376x240, ResolutionProxy.R_WVGA4TH376x240);
        this.Add(Resolution.WVGA16TH184x120, ResolutionProxy.R_WVGA16TH184x120);
        this.Add(Resolution.XGA1024x768, ResolutionProxy.R_XGA);
        this.Add(Resolution.XGA4TH512x384, ResolutionProxy.R_XGA4TH);
        this.Add(Resolution.XGA16TH256x192, ResolutionProxy.R_XGA16TH);
        this.Add(Resolution.QXGA2048x1536, ResolutionProxy.R_QXGA);
      	this.Add(Resolution.FiveMP2592x1944, ResolutionProxy.R_FiveMP);
      }
    }

    private readonly ICaptureParameterProxy holder;

    public ImageResolutionParameter(ICaptureParameterProxy holder)
    {
      this.holder = holder;
    }

    public CaptureParameterType Type { get { return CaptureParameterType.ImageResolution; } }

    public IEnumerable<Resolution> ListSupportedResolutions()
    {
      // The iterator is deferred, so the driver is asked for its list only when enumeration
      // starts, and each element is mapped back to a public value as it is yielded.
      ResolutionVector vector = ICaptureParameterProxy.getCaptureParameterImageResolution(this.ProxyObject).listSupportedResolutions();
      foreach (var item in vector)
      {
        yield return MappingTable<ResolutionMappingTable, Resolution, ResolutionProxy>.Map.MapValueToKey(item);
      }
    }
    public bool IsSupported(Resolution imageResolution)
    {
      // The public value is mapped to its proxy counterpart before the driver is asked about it.
      return ICaptureParameterProxy.getCaptureParameterImageResolution(this.ProxyObject).isSupported(MappingTable<ResolutionMappingTable, Resolution, ResolutionProxy>.Map.MapKeyToValue(imageResolution));
    }
    public Resolution Resolution
    {
      get
      {
        ResolutionProxy proxy = ICaptureParameterProxy.getCaptureParameterImageResolution(this.ProxyObject).getResolution();
        return MappingTable<ResolutionMappingTable, Resolution, ResolutionProxy>.Map.MapValueToKey(proxy);
      }
      set
      {
        // The value is mapped to the proxy form and passed straight to the driver; the getter
        // later reads it back from the driver, not from a field.
        ICaptureParameterProxy.getCaptureParameterImageResolution(this.ProxyObject).setResolution(MappingTable<ResolutionMappingTable, Resolution, ResolutionProxy>.Map.MapKeyToValue(value));
      }
    }

    public Brimeto.Brasatec.DriverProxy.Vision.Wrapper.ICaptureParameterProxy ProxyObject
    {
      get { return this.holder; }
    }

    /// <summary>
    /// Nothing is copied from the proxy, so there is nothing to refresh here.
    /// </summary>
    public void UpdateFromProxy()
    {
      // Do nothing.
    }
  }
}

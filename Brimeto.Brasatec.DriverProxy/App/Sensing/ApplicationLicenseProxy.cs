/*
 * Adapts an IApplicationLicense to IApplicationLicenseProxy by forwarding each call to the wrapped
 * object. The two getters read its properties, and the three checks call its matching methods, so
 * every answer comes straight from it.
 */
using Brimeto.Brasatec;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

namespace App.Sensing
{
  /// <summary> Adapter class to implement the interface IApplicationLicenseProxy
  ///           on the basis of IApplicationLicense.
  ///</summary>
  class ApplicationLicenseProxy : IApplicationLicenseProxy
  {
    /// <summary>
    /// This is set once in the constructor without a null check, so a null license fails only at
    /// the first forwarded call.
    /// </summary>
    private readonly IApplicationLicense _applicationLicense;

    public ApplicationLicenseProxy(IApplicationLicense applicationLicense)
    {
      _applicationLicense = applicationLicense;
    }

    public override string getApplicationId()
    {
      return _applicationLicense.ApplicationId;
    }

    public override string getHostSerialNumber()
    {
      return _applicationLicense.HostSerialNumber;
    }

    public override bool isGNSSAdvancedAllowed()
    {
      return _applicationLicense.IsGNSSAdvancedAllowed();
    }

    public override bool isSensorDriverAllowed(string sensorModel)
    {
      return _applicationLicense.IsSensorDriverAllowed(sensorModel);
    }

    public override bool isTotalStationAdvancedAllowed()
    {
      return _applicationLicense.IsTotalStationAdvancedAllowed();
    }
  }
}

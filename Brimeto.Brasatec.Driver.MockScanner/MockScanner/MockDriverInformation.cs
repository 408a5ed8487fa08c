namespace MockScanner
{
  using System;
  using Brimeto.Brasatec;

  /// <summary>
  /// Concrete class for driver information.
  /// </summary>
  internal class MockDriverInformation : IDriverInformation
  {
    #region Implementation of IDriverInformation
    /// <see cref="IDriverInformation.UniqueId"/>
    public Guid UniqueId
    {
      get
      {
        // The Guid is parsed from the same literal on every read, so each call yields an equal
        // value.
        return new Guid("9D5B5BD5-0CF6-44d1-AC40-9652BD4BA485");
      }
    }

    /// <see cref="IDriverInformation.DisplayName"/>
    public string DisplayName
    {
      get
      {
        return "Brimeto Mock Scanner";
      }
    }

    /// <see cref="IDriverInformation.Version"/>
    public string Version
    {
      get
      {
        return "2018.0.0.0";
      }
    }

    /// <see cref="IDriverInformation.Copyright"/>
    public string Copyright
    {
      get
      {
        return "Copyright (c) 2016, Brimeto Inc.";
      }
    }

    /// <see cref="IDriverInformation.LicenseName"/>
    public string LicenseName
    {
      get
      {
        return "BrimetoMockScanner";
      }
    }
    #endregion
  }
}

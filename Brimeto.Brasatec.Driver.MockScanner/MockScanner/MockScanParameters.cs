/*
 * Holds the scan settings that a mock sensor exposes: resolution, frame, point format and output
 * file path. The constructor fills resolution and frame through the same factory methods that
 * callers use, so the defaults pass the same type checks as later assignments. Each setter for
 * resolution, frame and point format checks the value against the matching List method. Those
 * lists therefore decide what values are accepted. An estimate, whether requested directly or
 * through the Begin/End pair, hands the current frame and resolution to
 * ScanController.EstimateScan.
 */
namespace MockScanner
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using Brimeto.Brasatec.DriverCommon;
  using Brimeto.Brasatec.Driver.MockBase;
  using Brimeto.Brasatec.Interfaces.Scanner;
  using Brimeto.Brasatec.Interfaces.Scanner.Points;
  using Brimeto.Brasatec.Interfaces.Utilities.Frame;
  using Brimeto.Brasatec.Interfaces.Utilities.Types;

  /// <summary>
  /// Defines the scan parameter for mock scanner.
  /// </summary>
  internal class MockScanParameters : IScanParameter
  {
    /// <summary>
    /// The sensor object that creates this object.
    /// </summary>
    private readonly MockSensorBase sensor;

    /// <summary>
    /// The field in which Resolution property's value is stored.
    /// </summary>
    private IScanResolution resolution;

    /// <summary>
    /// The field in which Frame property's value is stored.
    /// </summary>
    private IFrame frame;

    /// <summary>
    /// The field in which PointFormatType property's value is stored.
    /// </summary>
    private PointFormatType pointFormatType;

    /// <summary>
    /// The field in which ScanFilePath property's value is stored.
    /// </summary>
    private string scanFilePath;

    /// <summary>
    /// Initializes a new instance of the <see cref="MockScanParameters" /> class.
    /// </summary>
    /// <param name="sensor">Creator sensor object.</param>
    public MockScanParameters(MockSensorBase sensor)
    {
      // The sensor reference is stored here, but no member of this class reads it.
      this.sensor = sensor;
      // Angular is the only resolution type listed, so it is the default.
      this.resolution = this.CreateScanResolution(ResolutionType.Angular);
      // FrameType.Null produces a BasicRectangularFrame, whose corners run from (0, 0) to (π/6,
      // π/6) radians.
      this.frame = this.CreateScanFrame(FrameType.Null);
    }

    #region IScanParameter implementation
    /// <see cref="IScanParameter.Resolution"/>
    public IScanResolution Resolution
    {
      get
      {
        return this.resolution;
      }

      set
      {
        if (value == null)
        {
          throw new ArgumentNullException("Resolution");
        }

        // Only the object's ResolutionType is checked, so any resolution that reports Angular is
        // accepted, even one not built by CreateScanResolution.
        if (!this.ListAllScanResolutionTypes().Contains(value.ResolutionType))
        {
          throw new ArgumentException(
            "Given scan resolution is not recognized. Use create scan resolution to build an instance of this object properly.");
        }

        this.resolution = value;
      }
    }

    /// <see cref="IScanParameter.Frame"/>
    public IFrame Frame
    {
      get
      {
        return this.frame;
      }

      set
      {
        if (value == null)
        {
          throw new ArgumentNullException("Frame");
        }

        // Only the reported FrameType is checked, so any frame object reporting Null, Rectangular
        // or Polygonal is accepted.
        if (!this.ListAllFrameTypes().Contains(value.FrameType))
        {
          throw new ArgumentException(
            "Given scan frame is not recognized. Use Create scan frame to build an instance of this object properly.");
        }

        this.frame = value;
      }
    }

    /// <see cref="IScanParameter.PointFormatType"/>
    public PointFormatType PointFormatType
    {
      get
      {
        return this.pointFormatType;
      }

      set
      {
        // Any value other than Raw or Concurrent throws, including an out-of-range cast integer.
        if (!this.ListAllPointFormatTypes().Contains(value))
        {
          throw new ArgumentException("Unknown point format type found");
        }

        this.pointFormatType = value;
      }
    }

    /// <see cref="IScanParameter.ScanFilePath"/>
    public string ScanFilePath
    {
      get
      {
        return this.scanFilePath;
      }

      set
      {
        // The path is stored unchecked, so null or empty strings are accepted.
        this.scanFilePath = value;
      }
    }

    /// <see cref="IScanParameter.ListAllScanResolutionTypes"/>
    public IEnumerable<ResolutionType> ListAllScanResolutionTypes()
    {
      yield return ResolutionType.Angular;
    }

    /// <see cref="IScanParameter.CreateScanResolution"/>
    public IScanResolution CreateScanResolution(ResolutionType resolutionType)
    {
      // The list check runs before the switch, so any type not yielded by
      // ListAllScanResolutionTypes throws here with this message.
      if (!this.ListAllScanResolutionTypes().Contains(resolutionType))
      {
        throw new ArgumentException("Unknown resolution type found.");
      }

      switch (resolutionType)
      {
        case ResolutionType.Angular:
          return new AngularResolution();
        case ResolutionType.Spatial:
          return new SpatialResolution();
        case ResolutionType.TimeBased:
          return new TimeBasedResolution(TimeSpan.FromSeconds(1), TimeSpan.MaxValue, TimeSpan.FromSeconds(30));
        default:
          throw new ArgumentException("Invalid Resolution Type.", "Scan resolution type");
      }
    }

    /// <see cref="IScanParameter.ListAllFrameTypes"/>
    public IEnumerable<FrameType> ListAllFrameTypes()
    {
      yield return FrameType.Null;
      yield return FrameType.Rectangular;
      yield return FrameType.Polygonal;
    }

    /// <see cref="IScanParameter.CreateScanFrame"/>
    public IFrame CreateScanFrame(FrameType scanFrameType)
    {
      // The list check runs first, so an unsupported type throws here rather than in the switch.
      if (!this.ListAllFrameTypes().Contains(scanFrameType))
      {
        throw new ArgumentException("Frame type not supported.");
      }

      switch (scanFrameType)
      {
        case FrameType.Null:
          // A Null frame request is served by BasicRectangularFrame, which sets the same corners
          // as RectangularFrame but does not override FrameType.
          return new BasicRectangularFrame();
        case FrameType.Rectangular:
          return new RectangularFrame();
        case FrameType.Polygonal:
          return new PolygonalFrame();
        default:
          throw new ArgumentOutOfRangeException("Scan frame type.");
      }
    }

    /// <see cref="IScanParameter.ListAllPointFormatTypes"/>
    public IEnumerable<PointFormatType> ListAllPointFormatTypes()
    {
      yield return PointFormatType.Raw;
      yield return PointFormatType.Concurrent;
    }

    /// <see cref="IScanParameter.BeginEstimateScan"/>
    public IAsyncResult BeginEstimateScan(AsyncCallback callback, object state)
    {
      // The work runs EstimateScan through AsyncHelper, and the result is collected by passing the
      // returned IAsyncResult to EndEstimateScan.
      return AsyncHelper.BeginMethod<IScanEstimate>(this.EstimateScan, callback, state);
    }

    /// <see cref="IScanParameter.EndEstimateScan"/>
    public IScanEstimate EndEstimateScan(IAsyncResult asyncResult)
    {
      return AsyncHelper.EndMethod<IScanEstimate>(asyncResult);
    }

    /// <see cref="IScanParameter.EstimateScan"/>
    public IScanEstimate EstimateScan()
    {
      // The frame and resolution are read through the properties at the moment this runs. On the
      // async path, the estimate therefore uses the values set when the work executes, not when
      // BeginEstimateScan was called.
      return ScanController.EstimateScan(this.Frame, this.Resolution);
    }
    #endregion IScanParameter implementation
  }
}

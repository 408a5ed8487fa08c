using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Scanner.Points;
using Brimeto.Brasatec.Interfaces.Utilities.Frame;
using Brimeto.Brasatec.Interfaces.Utilities.Types;

namespace Brimeto.Brasatec.Interfaces.Scanner
{
    /// <summary>
    /// The parameters of a scan: the frame to scan, the resolution and the format of the points.
    /// </summary>
    public interface IScanParameter
    {
        /// <summary>
        /// Gets or sets the resolution of the scan; create it with
        /// <see cref="CreateScanResolution"/>.
        /// </summary>
        IScanResolution Resolution { get; set; }

        /// <summary>
        /// Gets or sets the frame to scan; create it with <see cref="CreateScanFrame"/>.
        /// </summary>
        IFrame Frame { get; set; }

        /// <summary>
        /// Gets or sets the format of the scanned points.
        /// </summary>
        PointFormatType PointFormatType { get; set; }

        /// <summary>
        /// Gets or sets the file the scanner writes the points to, or <c>null</c> for none.
        /// </summary>
        string ScanFilePath { get; set; }

        /// <summary>
        /// Lists the resolution types the scanner supports.
        /// </summary>
        /// <returns>The supported resolution types.</returns>
        IEnumerable<ResolutionType> ListAllScanResolutionTypes();

        /// <summary>
        /// Creates a resolution of the given type with the defaults of the scanner.
        /// </summary>
        /// <param name="resolutionType">The resolution type.</param>
        /// <returns>The resolution.</returns>
        IScanResolution CreateScanResolution(ResolutionType resolutionType);

        /// <summary>
        /// Lists the frame types the scanner supports.
        /// </summary>
        /// <returns>The supported frame types.</returns>
        IEnumerable<FrameType> ListAllFrameTypes();

        /// <summary>
        /// Creates a frame of the given type.
        /// </summary>
        /// <param name="scanFrameType">The frame type.</param>
        /// <returns>The frame.</returns>
        IFrame CreateScanFrame(FrameType scanFrameType);

        /// <summary>
        /// Lists the point formats the scanner supports.
        /// </summary>
        /// <returns>The supported point formats.</returns>
        IEnumerable<PointFormatType> ListAllPointFormatTypes();

        /// <summary>
        /// Begins an asynchronous call of <see cref="EstimateScan"/>.
        /// </summary>
        /// <param name="callback">An optional asynchronous callback, to be called when the call has completed.</param>
        /// <param name="state">A user-provided object that distinguishes this asynchronous call from other calls.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginEstimateScan(AsyncCallback callback, object state);

        /// <summary>
        /// Waits for the pending asynchronous call of <see cref="EstimateScan"/> to complete.
        /// </summary>
        /// <param name="asyncResult">The <see cref="IAsyncResult"/> returned by <see cref="BeginEstimateScan"/>.</param>
        /// <returns>The estimate of the scan.</returns>
        IScanEstimate EndEstimateScan(IAsyncResult asyncResult);

        /// <summary>
        /// Estimates the duration and the number of points of a scan with these parameters.
        /// </summary>
        /// <returns>The estimate of the scan.</returns>
        IScanEstimate EstimateScan();
    }
}

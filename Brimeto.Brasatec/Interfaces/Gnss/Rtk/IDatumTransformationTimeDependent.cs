using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Gnss.Positioning;

namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// A datum transformation between reference frames that takes the epoch of the positions and
    /// the motion of the tectonic plate into account.
    /// </summary>
    public interface IDatumTransformationTimeDependent
    {
        /// <summary>
        /// Gets or sets the reference frame and epoch of the positions to transform.
        /// </summary>
        IReferenceFrameDefinition SourceFrame { get; set; }

        /// <summary>
        /// Gets or sets the reference frame and epoch to transform the positions into.
        /// </summary>
        IReferenceFrameDefinition TargetFrame { get; set; }

        /// <summary>
        /// Gets or sets the tectonic plate of the positions;
        /// <see cref="Rtk.TectonicPlate.Undefined"/> lets the transformation find it.
        /// </summary>
        TectonicPlate TectonicPlate { get; set; }

        /// <summary>
        /// Lists the reference frames the transformation supports.
        /// </summary>
        /// <returns>The supported reference frames.</returns>
        IEnumerable<ReferenceFrame> ListSupportedReferenceFrames();

        /// <summary>
        /// Checks whether a reference frame is supported.
        /// </summary>
        /// <param name="referenceFrame">The reference frame.</param>
        /// <returns><c>true</c> if supported; otherwise, <c>false</c>.</returns>
        bool IsSupported(ReferenceFrame referenceFrame);

        /// <summary>
        /// Lists the kinds of epoch the transformation supports.
        /// </summary>
        /// <returns>The supported kinds of epoch.</returns>
        IEnumerable<ReferenceFrameEpoch> ListSupportedReferenceFrameEpochs();

        /// <summary>
        /// Checks whether a kind of epoch is supported.
        /// </summary>
        /// <param name="referenceFrameEpoch">The kind of epoch.</param>
        /// <returns><c>true</c> if supported; otherwise, <c>false</c>.</returns>
        bool IsSupported(ReferenceFrameEpoch referenceFrameEpoch);

        /// <summary>
        /// Gets the tectonic plates around a position.
        /// </summary>
        /// <param name="coordinates">The position.</param>
        /// <returns>The plates, the one containing the position first.</returns>
        IEnumerable<TectonicPlateInfo> GetTectonicPlates(Coordinates coordinates);

        /// <summary>
        /// Begins an asynchronous call of <see cref="GetTectonicPlates"/>.
        /// </summary>
        /// <param name="coordinates">The position.</param>
        /// <param name="callback">An optional asynchronous callback, to be called when the call has completed.</param>
        /// <param name="state">A user-provided object that distinguishes this asynchronous call from other calls.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginGetTectonicPlates(Coordinates coordinates, AsyncCallback callback, object state);

        /// <summary>
        /// Begins an asynchronous call of <see cref="GetTectonicPlates"/>.
        /// </summary>
        /// <param name="coordinates">The position.</param>
        /// <param name="callback">An optional asynchronous callback, to be called when the call has completed.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginGetTectonicPlates(Coordinates coordinates, AsyncCallback callback);

        /// <summary>
        /// Waits for the pending asynchronous call of <see cref="GetTectonicPlates"/> to complete.
        /// </summary>
        /// <param name="asyncResult">The <see cref="IAsyncResult"/> returned by <see cref="BeginGetTectonicPlates(Coordinates, AsyncCallback, object)"/>.</param>
        /// <returns>The plates, the one containing the position first.</returns>
        IEnumerable<TectonicPlateInfo> EndGetTectonicPlates(IAsyncResult asyncResult);
    }
}

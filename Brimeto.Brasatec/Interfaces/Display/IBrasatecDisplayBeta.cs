using System;
using System.Collections.Generic;

namespace Brimeto.Brasatec.Interfaces.Display
{
    /// <summary>
    /// The BRASATEC interface that writes to the display of the sensor and reports its buttons.
    /// </summary>
    public interface IBrasatecDisplayBeta : IBrasatecInterface
    {
        /// <summary>
        /// Gets the listener that receives the button events when no other listener is set.
        /// </summary>
        IButtonListener DefaultButtonListener { get; }

        /// <summary>
        /// Lists the supported display element types.
        /// </summary>
        /// <returns>The supported element types.</returns>
        IEnumerable<DisplayElementType> ListSupportedElementTypes();

        /// <summary>
        /// Lists the buttons of the sensor.
        /// </summary>
        /// <returns>The supported button types.</returns>
        IEnumerable<ButtonType> ListSupportedButtonTypes();

        /// <summary>
        /// Determines whether the display element type is supported.
        /// </summary>
        /// <param name="type">The element type.</param>
        /// <returns><c>true</c> if supported; otherwise, <c>false</c>.</returns>
        bool IsSupported(DisplayElementType type);

        /// <summary>
        /// Determines whether the button type is supported.
        /// </summary>
        /// <param name="type">The button type.</param>
        /// <returns><c>true</c> if supported; otherwise, <c>false</c>.</returns>
        bool IsSupported(ButtonType type);

        /// <summary>
        /// Creates a display element of the given type.
        /// </summary>
        /// <typeparam name="TDisplayElement">The interface of the element.</typeparam>
        /// <param name="type">The element type.</param>
        /// <returns>The new element.</returns>
        TDisplayElement CreateDisplayElement<TDisplayElement>(DisplayElementType<TDisplayElement> type) where TDisplayElement : IDisplayElement;

        /// <summary>
        /// Creates a display element of the given type.
        /// </summary>
        /// <param name="type">The element type.</param>
        /// <returns>The new element.</returns>
        IDisplayElement CreateDisplayElement(DisplayElementType type);

        /// <summary>
        /// Shows the display elements.
        /// </summary>
        /// <param name="displayElements">The elements to show.</param>
        void UpdateDisplay(IEnumerable<IDisplayElement> displayElements);

        /// <summary>
        /// Starts asynchronously the UpdateDisplay operation.
        /// </summary>
        /// <param name="displayElements">The elements to show.</param>
        /// <param name="callback">The callback function.</param>
        /// <param name="state">The state.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginUpdateDisplay(IEnumerable<IDisplayElement> displayElements, AsyncCallback callback, object state);

        /// <summary>
        /// Starts asynchronously the UpdateDisplay operation.
        /// </summary>
        /// <param name="displayElements">The elements to show.</param>
        /// <param name="callback">The callback function.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginUpdateDisplay(IEnumerable<IDisplayElement> displayElements, AsyncCallback callback);

        /// <summary>
        /// Ends asynchronously the UpdateDisplay operation.
        /// </summary>
        /// <param name="asyncResult">The <see cref="IAsyncResult"/> returned by BeginUpdateDisplay.</param>
        void EndUpdateDisplay(IAsyncResult asyncResult);

        /// <summary>
        /// Clears the display.
        /// </summary>
        void ClearDisplay();

        /// <summary>
        /// Starts asynchronously the ClearDisplay operation.
        /// </summary>
        /// <param name="callback">The callback function.</param>
        /// <param name="state">The state.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginClearDisplay(AsyncCallback callback, object state);

        /// <summary>
        /// Starts asynchronously the ClearDisplay operation.
        /// </summary>
        /// <param name="callback">The callback function.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginClearDisplay(AsyncCallback callback);

        /// <summary>
        /// Ends asynchronously the ClearDisplay operation.
        /// </summary>
        /// <param name="asyncResult">The <see cref="IAsyncResult"/> returned by BeginClearDisplay.</param>
        void EndClearDisplay(IAsyncResult asyncResult);

        /// <summary>
        /// Sets the listener that receives the button events.
        /// </summary>
        /// <param name="listener">The listener.</param>
        void SetButtonListener(IButtonListener listener);

        /// <summary>
        /// Gets whether the display is illuminated.
        /// </summary>
        /// <returns><c>true</c> if illuminated; otherwise, <c>false</c>.</returns>
        bool GetIllumination();

        /// <summary>
        /// Starts asynchronously the GetIllumination operation.
        /// </summary>
        /// <param name="callback">The callback function.</param>
        /// <param name="state">The state.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginGetIllumination(AsyncCallback callback, object state);

        /// <summary>
        /// Starts asynchronously the GetIllumination operation.
        /// </summary>
        /// <param name="callback">The callback function.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginGetIllumination(AsyncCallback callback);

        /// <summary>
        /// Ends asynchronously the GetIllumination operation.
        /// </summary>
        /// <param name="asyncResult">The <see cref="IAsyncResult"/> returned by BeginGetIllumination.</param>
        /// <returns><c>true</c> if illuminated; otherwise, <c>false</c>.</returns>
        bool EndGetIllumination(IAsyncResult asyncResult);

        /// <summary>
        /// Switches the illumination of the display.
        /// </summary>
        /// <param name="on"><c>true</c> to switch it on; <c>false</c> to switch it off.</param>
        void SetIllumination(bool on);

        /// <summary>
        /// Starts asynchronously the SetIllumination operation.
        /// </summary>
        /// <param name="on"><c>true</c> to switch it on; <c>false</c> to switch it off.</param>
        /// <param name="callback">The callback function.</param>
        /// <param name="state">The state.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginSetIllumination(bool on, AsyncCallback callback, object state);

        /// <summary>
        /// Starts asynchronously the SetIllumination operation.
        /// </summary>
        /// <param name="on"><c>true</c> to switch it on; <c>false</c> to switch it off.</param>
        /// <param name="callback">The callback function.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginSetIllumination(bool on, AsyncCallback callback);

        /// <summary>
        /// Ends asynchronously the SetIllumination operation.
        /// </summary>
        /// <param name="asyncResult">The <see cref="IAsyncResult"/> returned by BeginSetIllumination.</param>
        void EndSetIllumination(IAsyncResult asyncResult);
    }
}

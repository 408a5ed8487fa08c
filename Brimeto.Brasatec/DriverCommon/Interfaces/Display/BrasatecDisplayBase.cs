#region

using System;
using System.Linq;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.Display;

#endregion

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Display {

    /// <summary>
    /// Base class for the <code>IBrasatecDisplayBeta</code> interface.
    /// </summary>
    public abstract class BrasatecDisplayBase : IBrasatecDisplayBeta {
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="BrasatecDisplayBase" /> class.</para>
        /// </summary>
        /// <param name="defaultListener">Listener that will be invoked if a button has been pressed.</param>
        protected BrasatecDisplayBase(IButtonListener defaultListener) {
            // The default listener is fixed at construction; the active listener starts equal to
            // it and only SetButtonListener can replace it later.
            DefaultButtonListener = defaultListener;
            // The Fire methods call through this field without a null check, so a null default
            // listener makes them throw until SetButtonListener is called.
            _buttonListener = DefaultButtonListener;
        }

        private IButtonListener _buttonListener;
        private IButtonListener _defaultButtonListener;

        /// <summary>
        /// Gets the interface type
        /// </summary>
        public InterfaceType InterfaceType
        {
            get { return Brasatec.Interfaces.InterfaceType.Display; }
        }

        /// <summary>
        /// <para>Gets the default button listener.</para>
        /// </summary>
        public IButtonListener DefaultButtonListener
        {
            get { return _defaultButtonListener; }
            private set { _defaultButtonListener = value; }
        }

        /// <summary>
        /// <para>List the supported display elements by the connected sensor.</para>
        /// </summary>
        /// <returns></returns>
        public abstract System.Collections.Generic.IEnumerable<DisplayElementType> ListSupportedElementTypes();

        /// <summary>
        /// <para>List the supported buttons by the connected sensor.</para>
        /// </summary>
        /// <returns></returns>
        public abstract System.Collections.Generic.IEnumerable<ButtonType> ListSupportedButtonTypes();

        /// <summary>
        /// <para>Determines whether the specified display element type is supported by the sensor.</para>
        /// </summary>
        /// <param name="type"><para>The display element type to test.</para></param>
        /// <returns>
        /// <c>true</c> if the specified display element type is supported; otherwise, <c>false</c>.</returns>
        public virtual bool IsSupported(DisplayElementType type) {
            // The supported list is enumerated again on every call, so overrides of
            // ListSupportedElementTypes should be cheap.
            return ListSupportedElementTypes().Contains(type);
        }

        /// <summary>
        /// <para>Determines whether the specified button type is supported by the sensor.</para>
        /// </summary>
        /// <param name="type"><para>The button type to test.</para></param>
        /// <returns>
        /// <c>true</c> if the specified button type is supported; otherwise, <c>false</c>.</returns>
        public virtual bool IsSupported(ButtonType type) {
            return ListSupportedButtonTypes().Contains(type);
        }

        /// <summary>
        /// <para>Creates the display element.</para>
        /// </summary>
        /// <typeparam name="TDisplayElement">The type of the display element.</typeparam>
        /// <param name="type">The type.</param>
        /// <returns></returns>
        public virtual TDisplayElement CreateDisplayElement<TDisplayElement>(DisplayElementType<TDisplayElement> type) where TDisplayElement : IDisplayElement {
            // Forwards to the non-generic overload; the cast throws InvalidCastException if that
            // overload returns an element of another type.
            return (TDisplayElement)CreateDisplayElement((DisplayElementType)type);
        }

        /// <summary>
        /// <para>Creates the display element.</para>
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns></returns>
        public abstract IDisplayElement CreateDisplayElement(DisplayElementType type);

        /// <summary>
        /// <para>Begins an asynchronous operation to update the display.</para>
        /// </summary>
        /// <param name="displayElements">The display elements.</param>
        /// <param name="callback">The delegate.</param>
        /// <param name="state">User-defined parameter.</param>
        /// <returns>An System.IAsyncResult that can be passed to the <see cref="IBrasatecDisplay.EndUpdateDisplay" /> method to complete the asynchronous operation.</returns>
        public virtual IAsyncResult BeginUpdateDisplay(System.Collections.Generic.IEnumerable<IDisplayElement> displayElements, AsyncCallback callback, object state) {
            // UpdateDisplay runs through AsyncHelper; any exception it throws surfaces when the
            // result is passed to EndUpdateDisplay.
            return AsyncHelper.BeginMethod<System.Collections.Generic.IEnumerable<IDisplayElement>>(UpdateDisplay, displayElements, callback, state);
        }

        /// <summary>
        /// Begins an asynchronous operation to update the display.
        /// </summary>
        /// <param name="displayElements">The display elements.</param>
        /// <param name="callback">The delegate.</param>
        /// <returns>An System.IAsyncResult that can be passed to the <see cref="IBrasatecDisplay.EndUpdateDisplay" /> method to complete the asynchronous operation.</returns>
        public virtual IAsyncResult BeginUpdateDisplay(System.Collections.Generic.IEnumerable<IDisplayElement> displayElements, AsyncCallback callback) {
            // A null state is passed, so callers of this overload get no state object back through
            // the async result.
            return BeginUpdateDisplay(displayElements, callback, null);
        }
        /// <summary>
        /// Updates the display.
        /// </summary>
        /// <param name="displayElements">The display elements.</param>
        public abstract void UpdateDisplay(System.Collections.Generic.IEnumerable<IDisplayElement> displayElements);
        /// <summary>
        /// Ends an asynchronous operation to update the display.
        /// </summary>
        /// <param name="asyncResult">An System.IAsyncResult that is returned by a call to the <see cref="IBrasatecDisplay.BeginUpdateDisplay" /> method.</param>
        public virtual void EndUpdateDisplay(IAsyncResult asyncResult) {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// <para>Begins an asynchronous operation to clear the display.</para>
        /// </summary>
        /// <param name="callback">The delegate.</param>
        /// <param name="state">User-defined parameter.</param>
        /// <returns>An System.IAsyncResult that can be passed to the <see cref="IBrasatecDisplay.EndClearDisplay" /> method to complete the asynchronous operation.</returns>
        public virtual IAsyncResult BeginClearDisplay(AsyncCallback callback, object state) {
            // ClearDisplay runs through AsyncHelper, and its outcome is collected by
            // EndClearDisplay.
            return AsyncHelper.BeginMethod(ClearDisplay, callback, state);
        }

        /// <summary>
        /// Begins an asynchronous operation to clear the display.
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <returns>An System.IAsyncResult that can be passed to the <see cref="IBrasatecDisplay.EndClearDisplay" /> method to complete the asynchronous operation.</returns>
        public virtual IAsyncResult BeginClearDisplay(AsyncCallback callback) {
            return BeginClearDisplay(callback, null);
        }
        /// <summary>
        /// <para>Clears all elements on the sensor display.</para>
        /// </summary>
        public abstract void ClearDisplay();
        /// <summary>
        /// Ends an asynchronous operation to clear the display.
        /// </summary>
        /// <param name="asyncResult">An System.IAsyncResult that is returned by a call to the <see cref="IBrasatecDisplay.BeginClearDisplay" /> method.</param>
        public virtual void EndClearDisplay(IAsyncResult asyncResult) {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Fires the display button down event
        /// </summary>
        /// <param name="type">The button type.</param>
        public virtual void FireButtonPressed(ButtonType type) {
            // Calls the active listener, which is the default one unless SetButtonListener has
            // replaced it.
            _buttonListener.OnButtonDown(type);
        }

        /// <summary>
        /// Fires the display button long pressed event
        /// </summary>
        /// <param name="type">The button type.</param>
        public virtual void FireButtonLongPressed(ButtonType type) {
            _buttonListener.OnButtonLongPressed(type);
        }

        /// <summary>
        /// Fires the display button up event
        /// </summary>
        /// <param name="type">The button type.</param>
        public virtual void FireButtonUp(ButtonType type) {
            _buttonListener.OnButtonUp(type);
        }

        /// <summary>
        /// <para>Sets an alternative button listener (e.g. for another UI thread).</para>
        /// </summary>
        /// <param name="listener">The button listener.</param>
        public virtual void SetButtonListener(IButtonListener listener) {
            // Null is rejected so the Fire methods always have a listener after this call. The
            // exception names "buttonListener" while the parameter is listener.
            if (listener == null)
                throw new ArgumentNullException("buttonListener");
            // Replaces the active listener only; DefaultButtonListener keeps its value, so the
            // default can still be read later.
            _buttonListener = listener;
        }

        /// <summary>
        /// Begins an asynchronous operation to retrieve the illumination state of the
        /// display.  When on, the display is backlighted.
        /// </summary>
        /// <param name="callback">An AsyncCallback delegate that is invoked when the operation completes.</param>
        /// <param name="state">A user-provided object that distinguishes this
        ///                     particular asynchronous request from other requests.</param>
        /// <returns>An IAsyncResult that can be used to poll or wait for results, or
        ///          both; this value is also needed when invoking EndGetIllumination, which
        ///          returns the error and other information about the asynchronous
        ///          operation.</returns>
        /// See Also <seealso cref="EndGetIllumination"/> 

        public virtual IAsyncResult BeginGetIllumination(AsyncCallback callback, object state) {
            // The bool result of GetIllumination is kept in the async result and returned by
            // EndGetIllumination.
            return AsyncHelper.BeginMethod<bool>(GetIllumination, callback, state);
        }

        /// <summary>
        /// Begins an asynchronous operation to retrieve the illumination state of the
        /// display.  When on, the display is backlighted.  
        /// </summary>
        /// <param name="callback">An AsyncCallback delegate that is invoked when the operation completes.</param>
        /// <returns>An IAsyncResult that can be used to poll or wait for results, or
        ///          both; this value is also needed when invoking EndGetIllumination, which
        ///          returns the error and other information about the asynchronous
        ///          operation.</returns>
        /// See Also <seealso cref="EndGetIllumination"/> 

        public virtual IAsyncResult BeginGetIllumination(AsyncCallback callback) {
            return BeginGetIllumination(callback, null);
        }

        /// <summary>
        /// Retrieves the illumination state of the display. When on, the display is
        /// backlighted.
        /// </summary>
        /// <returns>
        /// True if the illumination is on; False, otherwise.
        /// </returns>
        /// See Also <seealso cref="BeginGetIllumination"/>
        public abstract bool GetIllumination();


        /// <summary>
        /// Ends an asynchronous operation to retrieve the illumination state of the
        /// display. 
        /// </summary>
        /// <param name="asyncResult">An IAsyncResult that is returned by a call to the
        ///                           BeginGetIllumination method.</param>
        /// <returns>When on, the display is backlighted</returns>
        /// <remarks>
        /// Uses the AsyncWaitHandle property of the <paramref name="asyncResult" />
        /// parameter to simplify completion of the asynchronous operation.
        /// </remarks>
        /// See Also <seealso cref="BeginGetIllumination(AsyncCallback, object)"/>
        public virtual bool EndGetIllumination(IAsyncResult asyncResult) {
            // The type argument has to match the one used in BeginGetIllumination so the stored
            // result can be read back as bool.
            return AsyncHelper.EndMethod<bool>(asyncResult);
        }


        /// <summary>
        /// Begins an asynchronous operation to change the illumination state of the
        /// display. When on, the display is backlighted. 
        /// </summary>
        /// <param name="on">When True the display is backlighted.</param>
        /// <param name="callback">An AsyncCallback delegate that is invoked when the
        ///                        operation completes.</param>
        /// <param name="state">A user-provided object that distinguishes this
        ///                     particular asynchronous write request from other
        ///                     requests.</param>
        /// <returns>An IAsyncResult that can be used to poll or wait for results, or
        ///          both; this value is also needed when invoking EndSetIllumination, which
        ///          returns any error information from the asynchronous operation.</returns>
        /// See Also <seealso cref="EndSetIllumination"/>

        public virtual IAsyncResult BeginSetIllumination(bool on, AsyncCallback callback, object state) {
            // Here the type argument is the parameter type of SetIllumination; there is no return
            // value, so the matching End call is the non-generic EndMethod.
            return AsyncHelper.BeginMethod<bool>(SetIllumination, on, callback, state);
        }

        /// <summary>
        /// Begins an asynchronous operation to change the illumination state of the
        /// display. When on, the display is backlighted.  
        /// </summary>
        /// <param name="on">When True the display is backlighted.</param>
        /// <param name="callback">An AsyncCallback delegate that is invoked when the
        ///                        operation completes.</param>
        /// <returns>An IAsyncResult that can be used to poll or wait for results, or
        ///          both; this value is also needed when invoking EndSetIllumination, which
        ///          returns any error information from the asynchronous operation.</returns>
        /// See Also <seealso cref="EndSetIllumination"/>

        public virtual IAsyncResult BeginSetIllumination(bool on, AsyncCallback callback) {
            return BeginSetIllumination(on, callback, null);
        }

        /// <summary>
        /// Change the illumination state of the display. When on, the display is
        /// backlighted.  
        /// </summary>
        /// <param name="on">When True the display is backlighted.</param>
        /// See Also <seealso cref="BeginSetIllumination"/>
        public abstract void SetIllumination(bool on);

        /// <summary>
        /// Ends an asynchronous operation to change the illumination state of the
        /// display. 
        /// </summary>
        /// <param name="asyncResult">An IAsyncResult value that was returned from a
        ///                           call to the BeginSetIllumination method.</param>
        /// <remarks>
        /// The asyncResult parameter is used to call properties and methods that allow
        /// you to determine if the operation is completed, to wait until the
        /// operation completes, and to obtain results from it.
        ///
        /// If the asynchronous operation is not complete when you call this
        /// method, the calling thread is blocked until the operation completes.
        /// </remarks>
        /// See Also <seealso cref="BeginSetIllumination(bool, AsyncCallback, object)"/>
        public virtual void EndSetIllumination(IAsyncResult asyncResult) {
            AsyncHelper.EndMethod(asyncResult);
        }
    }
}

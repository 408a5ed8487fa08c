/*
 * Focus control feature. Each operation is offered as a synchronous call and as a Begin/End pair,
 * where the IAsyncResult returned by Begin is passed to the matching End to finish the call and
 * get any result.
 */
using System;
using Brimeto.Brasatec.Interfaces.Vision.Focus;

namespace Brimeto.Brasatec.Interfaces.Vision.Camera
{
    public interface ICameraFeatureFocus : ICameraFeature
    {
        /// <summary>
        /// The event data carries the new FocusState.
        /// </summary>
        event EventHandler<FocusStateChangedEventArgs> FocusStateChanged;

        FocusState CurrentFocusState { get; }


        FocusMode FocusMode { get; set; }

        /// <summary>
        /// The lower and upper bounds for the stepper position that SetFocus takes.
        /// </summary>
        int MinimalStepperPosition { get; }
        int MaximalStepperPosition { get; }

        void SetFocus(int stepperPosition);
        IAsyncResult BeginSetFocus(int stepperPosition, AsyncCallback callback, Object state);
        IAsyncResult BeginSetFocus(int stepperPosition, AsyncCallback callback);
        void EndSetFocus(IAsyncResult asyncResult);

        int GetFocus();
        IAsyncResult BeginGetFocus(AsyncCallback callback, Object state);
        IAsyncResult BeginGetFocus(AsyncCallback callback);
        int EndGetFocus(IAsyncResult asyncResult);


        /// <summary>
        /// The distance-based counterpart to the stepper calls; it works in double values instead
        /// of int stepper positions.
        /// </summary>
        double GetCurrentFocusDistance();
        IAsyncResult BeginGetCurrentFocusDistance(AsyncCallback callback, Object state);
        IAsyncResult BeginGetCurrentFocusDistance(AsyncCallback callback);
        double EndGetCurrentFocusDistance(IAsyncResult asyncResult);

        void FocusToDistance(double distance);
        IAsyncResult BeginFocusToDistance(double distance, AsyncCallback callback, Object state);
        IAsyncResult BeginFocusToDistance(double distance, AsyncCallback callback);
        void EndFocusToDistance(IAsyncResult asyncResult);
    }
}

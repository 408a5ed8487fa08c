/*
 * Base class for camera focus features. Derived drivers supply the synchronous operations: move
 * the stepper, read its position, focus to a distance, read the distance and switch the focus
 * mode. This class wraps each of these in a Begin/End asynchronous pair through AsyncHelper. It
 * also stores the focus mode, calling ChangeFocusMode only when the mode really changes. The
 * current focus state has a protected setter that raises FocusStateChanged on every assignment.
 * The stepper limits are stored here, but only derived classes can set them.
 */
using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Focus;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Focus
{
	public abstract class CameraFeatureFocusBase : ICameraFeatureFocus
	{
	    public abstract void SetFocus(int stepperPosition);
	    public abstract int GetFocus();
        protected abstract void ChangeFocusMode(FocusMode mode);
	    public abstract void FocusToDistance(double distance); 
        public abstract double GetCurrentFocusDistance();

        public virtual FocusState CurrentFocusState
        {
            get { return _currentFocusState; }
            protected set
            {
                _currentFocusState = value;
                // The handler is copied to a local first, so a subscriber removed on another
                // thread between the null check and the call cannot cause a
                // NullReferenceException.
                var h = FocusStateChanged;
                if (h != null) h(this, new FocusStateChangedEventArgs(_currentFocusState));
            }
        }
        
	    private FocusState _currentFocusState;

        public FocusMode FocusMode
        {
            get { return _focusMode; }
            set
            {
                // Assigning the current mode again does nothing. The driver hook runs before the
                // field is updated, so if ChangeFocusMode throws, the stored mode keeps its old
                // value.
                if (_focusMode != value)
                {
                    ChangeFocusMode(value);
                    _focusMode = value;
                }
            }
        }
        private FocusMode _focusMode;

        /// <summary>
        /// The limits stay 0 until a derived class assigns them.
        /// </summary>
        public int MinimalStepperPosition
		{
			get { return _minimalStepperPosition; }
			protected set { _minimalStepperPosition = value; }
		}
		private int _minimalStepperPosition;

		public int MaximalStepperPosition
		{
			get { return _maximalStepperPosition; }
			protected set { _maximalStepperPosition = value; }
		}
		private int _maximalStepperPosition;

        public abstract bool IsSupported(CaptureParameterType captureParameterType);
        public abstract ICaptureParameter CreateCaptureParameter(CaptureParameterType type);
        public abstract IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes();

        /// <summary>
        /// Each Begin method hands the matching synchronous member to AsyncHelper. The returned
        /// IAsyncResult is what the paired End method takes. The shorter overloads pass a null
        /// state.
        /// </summary>
        public IAsyncResult BeginSetFocus(int stepperPosition, AsyncCallback callback, object state)
		{
			return AsyncHelper.BeginMethod(SetFocus, stepperPosition, callback, state);
		}

		public IAsyncResult BeginSetFocus(int stepperPosition, AsyncCallback callback)
		{
			return BeginSetFocus(stepperPosition, callback, null);
		}

		public void EndSetFocus(IAsyncResult asyncResult)
		{
			AsyncHelper.EndMethod(asyncResult);
		}

		public IAsyncResult BeginGetFocus(AsyncCallback callback, object state)
		{
			return AsyncHelper.BeginMethod(GetFocus, callback, state);
		}

		public IAsyncResult BeginGetFocus(AsyncCallback callback)
		{
			return BeginGetFocus(callback, null);
		}

		public int EndGetFocus(IAsyncResult asyncResult)
		{
			return AsyncHelper.EndMethod<int>(asyncResult);
		}

	    /// <summary>
	    /// These focus-to-distance wrappers are virtual, so a driver can replace the AsyncHelper
	    /// path with its own asynchronous implementation.
	    /// </summary>
	    public virtual IAsyncResult BeginFocusToDistance(double distance, AsyncCallback callback, object state)
	    {
	        return AsyncHelper.BeginMethod(FocusToDistance, distance, callback, state);
	    }

	    public virtual IAsyncResult BeginFocusToDistance(double distance, AsyncCallback callback)
	    {
	        return BeginFocusToDistance(distance, callback, null);  
	    }

	    public virtual void EndFocusToDistance(IAsyncResult asyncResult)
	    {
            AsyncHelper.EndMethod(asyncResult);      
	    }

	    public IAsyncResult BeginGetCurrentFocusDistance(AsyncCallback callback, object state)
	    {
            return AsyncHelper.BeginMethod(GetCurrentFocusDistance, callback, state);
	    }

	    public IAsyncResult BeginGetCurrentFocusDistance(AsyncCallback callback)
	    {
	        return BeginGetCurrentFocusDistance(callback, null);
	    }

	    public double EndGetCurrentFocusDistance(IAsyncResult asyncResult)
	    {
	        return AsyncHelper.EndMethod<double>(asyncResult);
	    }

	    public event EventHandler<FocusStateChangedEventArgs> FocusStateChanged;

        public CameraFeatureType FeatureType { get { return CameraFeatureType.Focus; } }
	}
}

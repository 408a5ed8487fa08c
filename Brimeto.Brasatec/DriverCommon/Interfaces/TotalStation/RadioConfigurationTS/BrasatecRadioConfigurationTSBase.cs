using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.TotalStation;
using Brimeto.Brasatec.Interfaces.TotalStation.RadioConfigurationTS;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.RadioConfigurationTS
{
    /// <summary>
    /// Provides a basic implementation of the IBrasatecRadioConfigurationTS interface, which can be used as a base class.
    /// </summary>
    /// <remarks>
    /// The ListSupportedRadioModes method, CreateRadioConfiguration method, GetRadioConfiguration method, and SetRadioConfiguration method
    /// must all be overridden.
    /// ListSupportedRadioModes should be called by developers to check for supported radio modes. Unlisted modes will not be assumed supported.
    /// CreateRadioConfiguration can be called by developers to create a new configuration object, *even if it is not supported* 
    ///     (see GetRadioConfiguration for pre-determined settings).
    /// GetRadioConfiguration should instantiate a RadioModeTS object that is defined by the current radio model and which will contain the
    ///     radio's configured channel and network ID.
    /// SetRadioConfiguration should use a configuration object to change the total station's radio settings.
    /// 
    /// This classes supports either child classes that are persistent collections of all supported radio properties, or poll the radio and
    /// discern the current radio type from the observed parameters. Both ways are supported by design, since a class may support the SetRadio method without
    /// necessarily having an enum available that can work for all models not programmed internally.
    /// 
    /// This class is thread safe.
    /// The Set and Get Radio Configuration methods must be blocking, the class cannot start a background event that later fires when the config is set,
    /// because it is not necessary for the total station to perform its hardware configuration in the background, nor is the extra overhead needed.
    /// Also the thread safety model offered within this application is that no call must return before any action is completed, because users may
    /// accidently call a non-blocking method concurrently and replace or lose data.
    /// If a blocking method is called in another thread when a method is asynch in progress with Begin...() and End...() methods, the thread state of the worker in the background
    /// should be examined and  an InvalidOperationException for the state(s) that are ambigious and cannot be correctly processed.
    /// For example: If GetRadioConfiguration and SetRadioConfiguration are called and are both sent to a background thread,
    /// assert what application state the user wants to achieve by first SetRadioConfiguraiton and then GetRadioConfiguration.
    /// Return an InvalidOperationException for any other uses at that time, such as a second offline GetRadioConfiguration in another thread.
    /// </remarks>
    /// <seealso cref="RadioConfiguration"/>
    /// <seealso cref="BrasatecRadioConfigurationTSBase"/>
    /// <seealso cref="RadioMode"/>
    /// <seealso cref="IBrasatecRadioConfigurationTS "/>
    public abstract class BrasatecRadioConfigurationTSBase : IBrasatecRadioConfigurationTS
    {
        /// <summary>
        /// Returns the list of RadioModes that are supported by the particular interface.
        /// </summary>
        /// <seealso cref="RadioMode"/>
        /// <returns>IEnumerable list of supported RadioModes.</returns>
        public abstract IEnumerable<RadioMode> ListSupportedRadioModes();

        /// <summary>
        /// Create a new instance of a configuration object based upon a user or developer request.
        /// </summary>
        /// <remarks>
        /// This method does not set anything on the radio or poll anything from the radio. Rather it returns a type that requests
        /// can be made on, the same format as will be interacted with when using the GetRadioConfiguration method. This will not return a
        /// new instnace of a collection of TotalStations or be supported based upon a population of supported radios in that array. 
        /// A radio must be specifically mentioned in ListSupportedRadioModes as supported to be possible to create an instance that is from the
        /// collection of supported radioconfigurations.
        /// </remarks>
        /// <param name="mode">Radio mode selection enum type of the type of radio to create at this time.</param>
        /// <returns>Interface type inherited by a TotalStation object type that supports the radio mode requested.</returns>
        public abstract IRadioConfigurationTS CreateRadioConfiguration(RadioMode mode);

        /// <summary>
        /// Gets the current configuration of the device or an assertion of the current configuration if the device does not support GetRadioConfiguration calls (or does not support all the
        /// properties within its configuration that are pollable and must instead be confirmed after test calls).
        /// </summary>
        /// <seealso cref="SetRadioConfiguration"/>
        /// <remarks>
        /// If the total station supports programmatic polling of its current configuration, then return the appropriate items in the given type of RadioConfiguration.
        /// This must actually be polled to be an accurate measurement that can be expected by the details of the configuration type. Otherwise a completely incorrect configuration
        /// may be returned by the implementation of this method. It is preferred that GetRadioConfiguration as much as possible pool the current radio configuration,
        /// rather than saving locally and returning the last value set on the radio. Please add appropriate cacheing as needed for calls with the same request back to back.
        /// </remarks>
        /// <returns />
        public abstract IRadioConfigurationTS GetRadioConfiguration();

        /// <summary>
        /// The HW Configuration on the module must be set to correspond with the passed in configuration. This has a performance impact per call and it is
        /// recommended that this method be called for unlocked (user selections) on the user screens so multiple TotalStation radio HW configuration cycles are not
        /// necessary when users return to previous screens.
        /// </summary>
        /// <param name="radioConfiguration">Configuration that should describe the hardware configuration to be set. This HW should already be configured by the GetRadioConfiguration method.</param>
        /// <seealso cref="GetRadioConfiguration"/>
        public abstract void SetRadioConfiguration(IRadioConfigurationTS radioConfiguration);

        /// <summary>
        /// Returns whether or not the given radio mode is supported by this instance of the radio config object.
        /// </summary>
        /// <remarks>
        /// This method must return true for the values found in ListSupportedRadioModes, and false for any radio modes not defined in the
        /// RadioMode enum. A return value of false means that calling code cannot simply call CreateRadioConfiguration and expect the
        /// radio to be capable of utilizing the object returned.
        /// </remarks>
        /// <param name="mode">Radio mode to inquire support of.</param>
        /// <returns>True for supported, False for unsupported.</returns>
        public virtual bool IsSupported(RadioMode mode)
        {
            // Only modes listed by the override count as supported, so a mode missing from the
            // list returns false even if it is defined in the enum.
            return ListSupportedRadioModes().Contains(mode);
        }

        /// <summary>
        /// Asynchronous offline call to return radio configuration type for this interface.
        /// </summary>
        /// <remarks>
        /// Within this call TotalStation must be put into offline mode in order to query the total station. If this call is tried with the total station
        /// not in an offline mode, an error must be raised to the calling code. The total station module must not go in to or come out of offline mode without
        /// input from the user or other method through to the module. Please watch operating state carefully if the module is going into an asynchronous operation
        /// and be sure to perform thread saftey checks in the calling methods. See general class level comment about thread safety and this implementation.
        /// </remarks>
        /// <param name="asyncCallback">This callback is defined by the async implementation model in the C# language.</param>
        /// <param name="state">This state is defined by the async implementation model in the C# language.</param>
        /// <seealso cref="GetRadioConfiguration"/>
        /// <returns>Async Result.</returns>
        public virtual IAsyncResult BeginGetRadioConfiguration(AsyncCallback asyncCallback, object state)
        {
            // GetRadioConfiguration runs on the helper's worker. Its result and any exception are
            // handed back by EndGetRadioConfiguration.
            return AsyncHelper.BeginMethod<IRadioConfigurationTS>(GetRadioConfiguration, asyncCallback, state);
        }

        /// <summary>
        /// Asynchronous offline call to return radio configuration type for this interface.
        /// </summary>
        /// <remarks>
        /// Within this call TotalStation must be put into offline mode in order to query the total station. If this call is tried with the total station
        /// not in an offline mode, an error must be raised to the calling code. The total station module must not go in to or come out of offline mode without
        /// input from the user or other method through to the module. Please watch operating state carefully if the module is going into an asynchronous operation
        /// and be sure to perform thread saftey checks in the calling methods. See general class level comment about thread safety and this implementation.
        /// </remarks>
        /// <param name="asyncCallback">This callback is defined by the async implementation model in the C# language.</param>
        /// <seealso cref="GetRadioConfiguration"/>
        /// <returns>Async Result.</returns>
        public virtual IAsyncResult BeginGetRadioConfiguration(AsyncCallback asyncCallback)
        {
            // Passes a null state object to the full overload.
            return BeginGetRadioConfiguration(asyncCallback, null);
        }

        /// <summary>
        /// End call for the async getter method of the radio config.
        /// </summary>
        /// <param name="asyncResult">This object is defined by the async implementation model in the C# language.</param>
        public virtual IRadioConfigurationTS EndGetRadioConfiguration(IAsyncResult asyncResult)
        {
            // Returns the configuration produced on the worker and rethrows any error from
            // GetRadioConfiguration. It must be given the result from BeginGetRadioConfiguration.
            return AsyncHelper.EndMethod<IRadioConfigurationTS>(asyncResult);
        }

        /// <summary>
        /// The HW Configuration on the module must be set to correspond with the passed in configuration. This has a performance impact per call and it is
        /// recommended that this method be called for unlocked (user selections) on the user screens so multiple TotalStation radio HW configuration cycles are not
        /// necessary when users return to previous screens.
        /// </summary>
        /// <param name="radioConfiguration">Configuration that should describe the hardware configuration to be set. This HW should already be configured by the GetRadioConfiguration method.</param>
        /// <seealso cref="GetRadioConfiguration"/>
        /// <param name="asyncCallback">This callback is defined by the async implementation model in the C# language.</param>
        /// <param name="state">This state is defined by the async implementation model in the C# language.</param>
        /// <returns>Async Result.</returns>
        public virtual IAsyncResult BeginSetRadioConfiguration(IRadioConfigurationTS radioConfiguration, AsyncCallback asyncCallback, object state)
        {
            // The configuration object is passed by reference to the worker. Changing its Channel
            // or NetworkId before EndSetRadioConfiguration returns can change what is written to
            // the radio.
            return AsyncHelper.BeginMethod<IRadioConfigurationTS>(SetRadioConfiguration, radioConfiguration, asyncCallback, state);
        }

        /// <summary>
        /// The HW Configuration on the module must be set to correspond with the passed in configuration. This has a performance impact per call and it is
        /// recommended that this method be called for unlocked (user selections) on the user screens so multiple TotalStation radio HW configuration cycles are not
        /// necessary when users return to previous screens.
        /// </summary>
        /// <param name="radioConfiguration">Configuration that should describe the hardware configuration to be set. This HW should already be configured by the GetRadioConfiguration method.</param>
        /// <seealso cref="GetRadioConfiguration"/>
        /// <param name="asyncCallback">This callback is defined by the async implementation model in the C# language.</param>
        /// <returns>Async Result.</returns>
        public virtual IAsyncResult BeginSetRadioConfiguration(IRadioConfigurationTS radioConfiguration, AsyncCallback asyncCallback)
        {
            // Passes a null state object to the full overload.
            return BeginSetRadioConfiguration(radioConfiguration, asyncCallback, null);
        }

        /// <summary>
        /// Set the radio selections within the module.
        /// </summary>
        /// <param name="asyncResult">This object is defined by the async implementation model in the C# language.</param>
        public virtual void EndSetRadioConfiguration(IAsyncResult asyncResult)
        {
            // Must be called with the result from BeginSetRadioConfiguration; this is where errors
            // from SetRadioConfiguration reach the caller.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// IBrasatecInterface interface to get basic interface information.
        /// </summary>
        /// <value>The interface type.</value>
        public InterfaceType InterfaceType => InterfaceTypeTotalStation.RadioConfigurationTS;
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.TotalStation;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;
using Brimeto.Brasatec.Interfaces.TotalStation.Search;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Search
{
	/// <summary>
	/// Provides a basic implementation of the IBrasatecSearch interface, which can be used as a base class.
	/// </summary>
	/// <remarks>
	/// The ListSupportedParameterTypes method, CreateParameter method, IsTargetSupported method, Search method and CancelSearch must be overridden.
	/// ListSupportedParameterTypes must be called to verify the parameters can be listed, otherwise this code cannot execute.
	/// CreateParameter must return a valid IParameter instance of the given type.
	/// IsTargetSupported be called to verify the target is supported by this search module, otherwise this code cannot execute.
	/// Search must be call to trigger the search functionality. Search found observations should be raised by triggerring the NewSearchObservations event.
	/// This event can be triggered by calling the OnNewSearchObservations method from this base class.
	/// The Search method must set the SearchState property to Aborted when no or not all targets were found. The event for the change will be triggered automatically,
	/// just by setting this property.
	/// 
	/// After a completed search, the state can be set to the approriate value. If operating async methods, the Searchstate must be first set to Busy when starting an async
	/// operation, before returning the BeginSearch. After EndSearch is called, SearchState can be set to the approriate value. Any errors should be handled in the EndSearch method, not in the backgroundworker.
	/// 
	/// The SearchStateChanged and NewSearchObservations events in this class are provided to allow subscription. They contain no implementation.
	/// 
	/// While the methods and properties are thread safe there is no additional handling for locked or blocked operations, this reponsibility lies with the implementing class.
	/// As such if a blocking aborting operation in one thread is in progress and another abort happens from another thread, the code must assert if the second request succeeds or not.
	/// An implementating class is encouraged to return immediately if a request came in too early.
	/// This can be achieved by testing SearchState for ISearchState.Busy or ISearchState.AbortInProgress in the thread of the second action.
	/// 
	/// This class is thread safe.
	/// If the class implements a connection based search, the Search method must require an open connection. The class must open the connection if the AutoConnect flag is set,
	/// but must throw an InvalidOperationException if the class is already connected or AutoConnect is not set.
	/// </remarks>
	public abstract class BrasatecSearchBase : IBrasatecSearch
	{
		/// <summary>
		/// Starts as Ready, so a search may begin without any prior state change and no event is
		/// raised for this initial value.
		/// </summary>
		private SearchState _searchState = SearchState.Ready;
		/// <summary>
		/// Fired when the search state changes.
		/// </summary>
		public virtual event EventHandler<SearchStateChangedEventArgs> SearchStateChanged;
		/// <summary>
		/// Fired when a new observation is found during the search and GetObservationsDuringSearch is <c>true</c>.
		/// </summary>
		public virtual event EventHandler<SearchObservationsEventArgs> NewSearchObservations;

		#region Abstract methods
		/// <summary>
		/// Returns a list of supported parameter types for this search interface.
		/// </summary>
		/// <returns>IEnumerable list of supported parameters.</returns>
		public abstract IEnumerable<SearchParameterType> ListSupportedParameterTypes();

		/// <summary>
		/// Creates a new parameter instance.
		/// </summary>
		/// <param name="parameterType">The type of parameter to create.</param>
		/// <returns>The newly created search parameter.</returns>
		public abstract ISearchParameter CreateParameter(SearchParameterType parameterType);

		/// <summary>
		/// Returns whether the given target is supported by this search module.
		/// </summary>
		/// <param name="target">Target to verify support for.</param>
		/// <remarks>A risk exists that a newer target is introduced in the future that allows this method to return true for targets that are actually not supported.
		/// It is unlikely, but as such it is encouraged to first check
		/// 1) if the target type if found in the ITargetTypeXX enum in the Brasatec.Interfaces.TotalStation.Targets namespace
		/// 2) if the target type is not specifically mentioned as not working.
		/// </remarks>
		/// <returns><c>true</c> if the target is supported; <c>false</c> otherwise.</returns>
		public abstract bool IsTargetSupported(ITarget target);

		/// <summary>
		/// Searches for the configured target type according to the given parameter.
		/// </summary>
		/// <param name="parameter">Distinct parameter object used during the search.</param>
		/// <exception cref="InvalidOperationException">Search state not ready.</exception>
		public abstract void Search(ISearchParameter parameter);

		/// <summary>
		/// Cancels a search in progress.
		/// </summary>
		/// <exception cref="InvalidOperationException">Search state not busy.</exception>
		public abstract void CancelSearch();
		#endregion

		#region Partial implementation
		/// <summary>
		/// Gets or sets the current search state.
		/// </summary>
		public virtual SearchState SearchState
		{
			get
			{
				return _searchState;
			}
			protected set
			{
				// The field is stored before the event is raised, so a handler that reads
				// SearchState sees the new value.
				_searchState = value;
				// The event fires on every assignment, even when the new value equals the old one,
				// so subscribers may see repeated states. It runs on whatever thread sets the
				// property.
				OnSearchStateChanged(this, new SearchStateChangedEventArgs(value));
			}
		}
		
		/// <summary>
		/// Fires the SearchStateChanged event.
		/// </summary>
		/// <param name="sender">Sender of the event.</param>
		/// <param name="e">Event arguments holding the current search state.</param>
		private void OnSearchStateChanged(object sender, SearchStateChangedEventArgs e)
		{
			// Copying the delegate first means a subscriber removed on another thread between the
			// null check and the call cannot cause a NullReferenceException.
			var handler = SearchStateChanged;

			// With no subscribers nothing happens; an exception thrown by a handler propagates
			// back to the code that set SearchState.
			handler?.Invoke(sender, e);
		}

		/// <summary>
		/// Fires the new observation event.
		/// </summary>
		/// <param name="e">Reference to event arguments.</param>
		protected virtual void OnNewSearchObservations(SearchObservationsEventArgs e)
		{
			// Same local copy as for the state event, so an unsubscribe racing this call cannot
			// leave a null delegate to invoke.
			var handler = NewSearchObservations;

			// The sender is always this instance, unlike the state event, which takes the sender
			// as a parameter.
			handler?.Invoke(this, e);
		}

		/// <summary>
		/// Return whether the given search type is (theoretically) supported by this module.
		/// </summary>
		/// <remarks>
		/// This method does not replace running the ListSupportedParameterTypes method and checking for an element of the given type in the list,
		/// which can verify whether the parameter is entirely supported.
		/// </remarks>
		/// <param name="type">Search parameter type to verify support for.</param>
		/// <returns>
		/// <list type="bullet">
		/// <item>
		/// <term>true</term><description>The search parameter type is supported.</description>
		/// </item>
		/// <item>
		/// <term>false</term><description>The search parameter type is not supported by this search module.</description>
		/// </item>
		/// </list>
		/// </returns>
		public virtual bool IsSupported(SearchParameterType type)
		{
			// Calls the abstract list on every check, so an override that builds a new list each
			// time pays that cost per query. An empty list makes every type unsupported.
			return ListSupportedParameterTypes().Contains(type);
		}

		/// <summary>
		/// Starts an asynchronous search for targets configured according to the given parameter.
		/// </summary>
		/// <param name="parameter">Distinct parameter object used during the search.</param>
		/// <param name="callback">Callback delegate.</param>
		/// <param name="state">State information object.</param>
		/// <returns>Async result.</returns>
		/// <exception cref="InvalidOperationException">Search state not ready.</exception>
		public virtual IAsyncResult BeginSearch(ISearchParameter parameter, AsyncCallback callback, object state)
		{
			// Search runs on the helper's worker. Any exception it throws, such as
			// InvalidOperationException for a state that is not ready, is expected to surface from
			// EndSearch rather than here.
			return AsyncHelper.BeginMethod<ISearchParameter>(Search, parameter, callback, state);
		}
		
		/// <summary>
		/// Starts an asynchronous search for targets configured according to the given parameter.
		/// </summary>
		/// <param name="parameter">Distinct parameter object used during the search.</param>
		/// <param name="callback">Callback delegate.</param>
		/// <returns>Async result.</returns>
		/// <exception cref="InvalidOperationException">Search state not ready.</exception>
		public virtual IAsyncResult BeginSearch(ISearchParameter parameter, AsyncCallback callback)
		{
			// Passes a null state object, so callers of this overload get a null AsyncState on the
			// result.
			return BeginSearch(parameter, callback, null);
		}

		/// <summary>
		/// Ends an asynchronous search for targets configured according to the given parameter.
		/// </summary>
		/// <param name="asyncResult">Async result.</param>
		public virtual void EndSearch(IAsyncResult asyncResult)
		{
			// Must be given the result from BeginSearch on this instance; this is where errors
			// raised inside Search reach the caller.
			AsyncHelper.EndMethod(asyncResult);
		}
		
		/// <summary>
		/// Starts an asynchronous cancellation of the search in progress.
		/// </summary>
		/// <param name="callback">Callback delegate.</param>
		/// <param name="state">State information object.</param>
		/// <returns>Async result.</returns>
		/// <exception cref="InvalidOperationException">Search state not busy.</exception>
		public virtual IAsyncResult BeginCancelSearch(AsyncCallback callback, object state)
		{
			// CancelSearch runs on the helper's worker, so cancellation can overlap a running
			// Search on another thread. The implementing class must cope with that overlap.
			return AsyncHelper.BeginMethod(CancelSearch, callback, state);
		}
		
		/// <summary>
		/// Starts an asynchronous cancellation of the search in progress.
		/// </summary>
		/// <param name="callback">Callback delegate.</param>
		/// <returns>Async result.</returns>
		/// <exception cref="InvalidOperationException">Search state not busy.</exception>
		public virtual IAsyncResult BeginCancelSearch(AsyncCallback callback)
		{
			// Passes a null state object to the full overload.
			return BeginCancelSearch(callback, null);
		}

		/// <summary>
		/// Ends an asynchronous cancellation of the search in progress.
		/// </summary>
		/// <param name="asyncResult">Async result.</param>
		public virtual void EndCancelSearch(IAsyncResult asyncResult)
		{
			// Must be called with the result of BeginCancelSearch so errors raised by CancelSearch
			// reach the caller.
			AsyncHelper.EndMethod(asyncResult);
		}
		#endregion

		#region IBrasatecInterface Members
		/// <summary>
		/// IBrasatecInterface interface to get basic interface information.
		/// </summary>
		/// <value>The interface type.</value>
		public InterfaceType InterfaceType => InterfaceTypeTotalStation.Search;
		#endregion
	}
}

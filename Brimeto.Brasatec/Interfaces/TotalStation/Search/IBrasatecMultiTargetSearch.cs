using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;
using CoreBrasatec = Brimeto.Brasatec;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Search
{
    /// <summary>
    /// The BRASATEC interface that provides the functionality to search for several targets at once.
    /// </summary>
    public interface IBrasatecMultiTargetSearch : CoreBrasatec.IBrasatecInterface
    {
        /// <summary>
        /// Event indicating that the search state changed.
        /// </summary>
        event EventHandler<SearchStateChangedEventArgs> SearchStateChanged;

        /// <summary>
        /// Event indicating new observations found during the search.
        /// </summary>
        event EventHandler<SearchObservationsEventArgs> NewSearchObservations;

        /// <summary>
        /// Event indicating the progress of the search.
        /// </summary>
        event EventHandler<SearchProgressEventArgs> NewSearchProgress;

        /// <summary>
        /// Gets the current search state.
        /// </summary>
        SearchState SearchState { get; }

        /// <summary>
        /// Gets a list of supported search parameter types.
        /// </summary>
        /// <returns>Returns a list of supported search parameter types.</returns>
        IEnumerable<SearchParameterType> ListSupportedParameterTypes();

        /// <summary>
        /// Checks if a search parameter type is supported.
        /// </summary>
        /// <param name="type">The search parameter type to check.</param>
        /// <returns><c>true</c> if it is supported; otherwise, <c>false</c>.</returns>
        bool IsSupported(SearchParameterType type);

        /// <summary>
        /// Creates a search parameter object.
        /// </summary>
        /// <param name="parameterType">The search parameter type to create an object for.</param>
        /// <returns>An instance of the requested search parameter.</returns>
        ISearchParameter CreateParameter(SearchParameterType parameterType);

        /// <summary>
        /// Searches for the targets.
        /// </summary>
        /// <param name="parameter">The parameters configuring the search.</param>
        void Search(IEnumerable<ISearchParameter> parameter);

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <param name="parameter">The parameters configuring the search.</param>
        /// <param name="callback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous request from other requests.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call to search.</returns>
        IAsyncResult BeginSearch(IEnumerable<ISearchParameter> parameter, AsyncCallback callback, Object state);

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <param name="parameter">The parameters configuring the search.</param>
        /// <param name="callback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call to search.</returns>
        IAsyncResult BeginSearch(IEnumerable<ISearchParameter> parameter, AsyncCallback callback);

        /// <summary>
        /// Waits for the pending asynchronous request to finish the search.
        /// </summary>
        /// <param name="asyncResult">An <see cref="IAsyncResult"/> that represents the asynchronous call to search.</param>
        void EndSearch(IAsyncResult asyncResult);

        /// <summary>
        /// Cancels a running search.
        /// </summary>
        void CancelSearch();

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <param name="callback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous request from other requests.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call to cancel the search.</returns>
        IAsyncResult BeginCancelSearch(AsyncCallback callback, Object state);

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <param name="callback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call to cancel the search.</returns>
        IAsyncResult BeginCancelSearch(AsyncCallback callback);

        /// <summary>
        /// Waits for the pending asynchronous request to finish cancelling the search.
        /// </summary>
        /// <param name="asyncResult">An <see cref="IAsyncResult"/> that represents the asynchronous call to cancel the search.</param>
        void EndCancelSearch(IAsyncResult asyncResult);
    }
}

/*
 * Defines an abstract base for multi-target searches. A derived class supplies the supported
 * parameter types, parameter creation, and the synchronous Search and CancelSearch. The base wraps
 * those two methods in Begin/End pairs through AsyncHelper. It also raises three events: state
 * changes, new observations and progress. State changes go through the SearchState setter, which
 * stores the value and then notifies subscribers; the constructor writes the field directly
 * instead.
 */
using System;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;
using Brimeto.Brasatec.Interfaces.TotalStation.Search;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.TotalStation;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Search
{
    /// <seealso cref="Brimeto.Brasatec.Interfaces.TotalStation.Search.IBrasatecMultiTargetSearch"/>
    public abstract class BrasatecMultiTargetSearchBase : IBrasatecMultiTargetSearch
    {
        protected BrasatecMultiTargetSearchBase()
        {
            // A new search object always starts Ready. The field is set directly, so no
            // SearchStateChanged event is raised during construction.
            _searchState = SearchState.Ready;
        }

        #region IBrasatecMultiTargetSearch Members

        /// <summary>
        /// Backing field for SearchState. Write it directly only where no SearchStateChanged
        /// notification is wanted.
        /// </summary>
        private SearchState _searchState;

        /// <summary>
        /// Evaluated anew on every call to ListSupportedParameterTypes and IsSupported, so an
        /// implementation may return a fresh sequence each time.
        /// </summary>
        protected abstract IEnumerable<SearchParameterType> SupportedTypes
        {
            get;
        }

        public virtual event EventHandler<SearchStateChangedEventArgs> SearchStateChanged;

        public virtual event EventHandler<SearchObservationsEventArgs> NewSearchObservations;

        public virtual event EventHandler<SearchProgressEventArgs> NewSearchProgress;

        public SearchState SearchState
        {
            get
            {
                return _searchState;
            }
            protected set
            {
                // The field is stored before the event fires, so handlers that read SearchState
                // see the new value. The event fires even when the value is unchanged.
                _searchState = value;
                OnSearchStateChanged( this, new SearchStateChangedEventArgs( value ) );
            }
        }

        private void OnSearchStateChanged( object sender, SearchStateChangedEventArgs e )
        {
            if ( SearchStateChanged != null )
            {
                SearchStateChanged( sender, e );
            }
        }

        protected virtual void OnNewSearchObservations( SearchObservationsEventArgs e )
        {
            // Copying the delegate to a local means an unsubscribe between the null check and the
            // call cannot leave a null to invoke.
            var handler = NewSearchObservations;

            if ( handler != null )
            {
                handler( this, e );
            }
        }

        protected virtual void OnNewSearchProgress( SearchProgressEventArgs e )
        {
            var handler = NewSearchProgress;

            if ( handler != null )
            {
                handler( this, e );
            }
        }

        public virtual IEnumerable<SearchParameterType> ListSupportedParameterTypes()
        {
            return SupportedTypes;
        }

        public virtual bool IsSupported( SearchParameterType type )
        {
            // A type counts as supported when SupportedTypes yields it under default equality. An
            // empty SupportedTypes makes every type unsupported.
            return SupportedTypes.Contains( type );
        }

        public virtual IAsyncResult BeginSearch( IEnumerable<ISearchParameter> parameter, AsyncCallback callback, object state )
        {
            // Search is handed to AsyncHelper with the parameters, callback and state. Pass the
            // returned IAsyncResult to EndSearch to complete the call.
            return AsyncHelper.BeginMethod<IEnumerable<ISearchParameter>>( Search, parameter, callback, state );
        }
        
        public virtual IAsyncResult BeginSearch( IEnumerable<ISearchParameter> parameter, AsyncCallback callback )
        {
            // Forwards to the three-argument overload with a null state object.
            return BeginSearch( parameter, callback, null );
        }

        public abstract void Search( IEnumerable<ISearchParameter> parameter );

        public virtual void EndSearch( IAsyncResult asyncResult )
        {
            // Completes a call started by BeginSearch by passing its IAsyncResult to
            // AsyncHelper.EndMethod.
            AsyncHelper.EndMethod( asyncResult );
        }

        public virtual IAsyncResult BeginCancelSearch( AsyncCallback callback, object state )
        {
            // Same pattern as BeginSearch, but CancelSearch takes no parameter, so the non-generic
            // BeginMethod is used.
            return AsyncHelper.BeginMethod( CancelSearch, callback, state );
        }

        public virtual IAsyncResult BeginCancelSearch( AsyncCallback callback )
        {
            return BeginCancelSearch( callback, null );
        }

        public abstract void CancelSearch();

        public virtual void EndCancelSearch( IAsyncResult asyncResult )
        {
            AsyncHelper.EndMethod( asyncResult );
        }

        #endregion

        #region IBrasatecRequirements Members

        /// <summary>
        /// Lets callers obtain a parameter object of a given type to fill in and pass to Search.
        /// </summary>
        public abstract ISearchParameter CreateParameter( SearchParameterType parameterType );

        #endregion

        #region IBrasatecInterface Members

        /// <summary>
        /// Returns <see cref="Brimeto.Brasatec.Interfaces.TotalStation.InterfaceTypeTotalStation.MultiTargetSearch"/>.
        /// </summary>
        public InterfaceType InterfaceType
        {
            get 
            { 
                return InterfaceTypeTotalStation.MultiTargetSearch; 
            }
        }

        #endregion
    }
}

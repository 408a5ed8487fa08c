/*
 * Wraps an instrument link that is driven through a supervisor handler, adding access level
 * selection, session handling and a fixed subscription sequence on connect. The Connect overloads
 * all lead to the one that records the requested access level, runs the base connect with the
 * callbacks and, on success, creates a default session unless the level is Trace. The wanted-state
 * overloads then ask the supervisor for that state. Creating or joining a session stores its id
 * and sets a flag that OnReconnect reads: after the subscriptions are repeated, that session is
 * resumed. Abandoning a session clears the flag, so later reconnects stop resuming it.
 */
using System;
using System.Net;
using Brimeto.Core.CommonTypes;
using CommonTypes = Brimeto.Core.CommonTypes;
using Brimeto.Core.Supervisor;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Xnp.Wrapper
{
    internal class XnpClientHandler : XnpClientHandlerBase, IXnpClient
    {
        #region ----- Constructor and Destructor -----
        public XnpClientHandler(string clientName)
            : base(clientName)
        {
        }

        /// <summary>
        /// Passes false so the base disposal runs without the managed path; the guard in Dispose
        /// keeps it from running twice.
        /// </summary>
        ~XnpClientHandler()
        {
            Dispose(false);
        }
        #endregion

        #region ----- Interface IXnpClient -----
        /// <summary>
        /// Reads Locked after a failed Connect, because that overload resets the level on failure.
        /// </summary>
        public CommonTypes.InstrumentAccessLevel InstrumentAccessLevel
        {
            get
            {
                return AccessLevel;
            }
        }

        public uint SessionId { get; private set; }

        [Obsolete("Create a XnpTcpLinkInfo object and pass to Connect(XnpLinkInfo linkInfo). Method is deprecated, please use connect methods with PinPukCallback instead.")]
        public IRequestInfo Connect(IPEndPoint localEndpoint, IPEndPoint remoteEndpoint)
        {
            // The cast tells the compiler which Connect overload the null argument belongs to.
            return Connect(new XnpTcpLinkInfo(localEndpoint, remoteEndpoint), (PinPukCallback)null);
        }

        /// <summary>
        /// Sends three Change subscriptions in a fixed order, with values 1, 5 and 6. Each one is
        /// sent only if the one before it succeeded, and the result of the last request sent is
        /// returned. ThrowIfCanceled between the steps lets a cancellation stop the sequence
        /// partway.
        /// </summary>
        protected override IRequestInfo OnConnect()
        {
            Subscribe_Request firstSubscribeReq = new Subscribe_Request(SubscriptionCommand.Change, (TU8)(byte)1, (TU8)(byte)0, (TU16)(ushort)0, (TU32)0u);
            Subscribe_Response subscribeResponse;
            IRequestInfo result = SupervisorHandler.SendRequest(firstSubscribeReq, out subscribeResponse);
            ThrowIfCanceled();

            if (result.IsOk)
            {
                Subscribe_Request secondSubscribeReq = new Subscribe_Request(SubscriptionCommand.Change, (TU8)(byte)5, (TU8)(byte)0, (TU16)(ushort)0, (TU32)0u);
                result = SupervisorHandler.SendRequest(secondSubscribeReq, out subscribeResponse);
            }

            ThrowIfCanceled();

            if (result.IsOk)
            {
                Subscribe_Request thirdSubscribeReq = new Subscribe_Request(SubscriptionCommand.Change, (TU8)(byte)6, (TU8)(byte)0, (TU16)(ushort)0, (TU32)0u);
                result = SupervisorHandler.SendRequest(thirdSubscribeReq, out subscribeResponse);
            }

            return result;
        }

        [Obsolete("Method is deprecated, please use connect methods with PinPukCallback instead.")]
        public IRequestInfo Connect(XnpLinkInfo linkInfo, CommonTypes.InstrumentAccessLevel accessLevel, uint key)
        {
            return Connect(linkInfo, accessLevel, key, null);
        }

        [Obsolete("Method is deprecated, please use connect methods with AccessLevelCallback instead.")]
        public IRequestInfo Connect(XnpLinkInfo linkInfo, CommonTypes.InstrumentAccessLevel accessLevel, uint key, PinPukCallback pinPukCallback)
        {
            // Ignores the level and seed and always returns the fixed key, which turns the old key
            // parameter into the callback form.
            AccessLevelCallback accessLevelCallback = (level, seed) =>
            {
                return key;
            };
            return Connect(linkInfo, accessLevel, accessLevelCallback, pinPukCallback);
        }

        public IRequestInfo Connect(XnpLinkInfo linkInfo, CommonTypes.InstrumentAccessLevel accessLevel, AccessLevelCallback accessLevelCallback, PinPukCallback pinPukCallback)
        {
            // Set Link State and Change Access Level
            AccessLevel = accessLevel;
            // AccessLevel is assigned before this call, so it already holds the requested level
            // while the base connect runs.
            IRequestInfo result = this.Connect(linkInfo, accessLevelCallback, pinPukCallback);
            if (!result.IsOk)
            {
                // A failed connect leaves the client at Locked rather than at the level that was
                // requested.
                AccessLevel = CommonTypes.InstrumentAccessLevel.Locked;
                return result;
            }

            // At Trace level no session is created, so the connect result is returned unchanged.
            if (AccessLevel != CommonTypes.InstrumentAccessLevel.Trace)
            {
                result = CreateSession("XnpWrapper default session");
            }

            return result;
        }

        [Obsolete("Method is deprecated, please use connect methods with PinPukCallback instead.")]
        public IRequestInfo Connect(XnpLinkInfo linkInfo, CommonTypes.InstrumentAccessLevel accessLevel, uint key, StateId wantedState)
        {
            return Connect(linkInfo, accessLevel, key, wantedState, null);
        }

        [Obsolete("Method is deprecated, please use connect methods with AccessLevelCallback instead.")]
        public IRequestInfo Connect(XnpLinkInfo linkInfo, CommonTypes.InstrumentAccessLevel accessLevel, uint key, StateId wantedState, PinPukCallback pinPukCallback)
        {
            // Like the overload above, this adapts a fixed key into a callback that ignores its
            // arguments.
            AccessLevelCallback accessLevelCallback = (level, seed) =>
            {
                return key;
            };
            return Connect(linkInfo, accessLevel, accessLevelCallback, wantedState, pinPukCallback);
        }

        public IRequestInfo Connect(XnpLinkInfo linkInfo, CommonTypes.InstrumentAccessLevel accessLevel, AccessLevelCallback accessLevelCallback, StateId wantedState, PinPukCallback pinPukCallback)
        {
            IRequestInfo result = Connect(linkInfo, accessLevel, accessLevelCallback, pinPukCallback);
            if (result.IsOk)
            {
                // The state is set only if the connect and any default session creation succeeded;
                // otherwise that failed result is returned instead.
                result = SupervisorHandler.SetState(wantedState);
            }

            return result;
        }

        public IRequestInfo CreateSession(string sessionDescription)
        {
            return CreateSession(sessionDescription, XnpConnection.DefaultSessionTimeoutSec);
        }

        public IRequestInfo CreateSession(string sessionDescription, uint sessionTimeout)
        {
            CreateSession_Request createSessionReq = new CreateSession_Request(sessionDescription, sessionTimeout);
            CreateSession_Response createSessionResponse;
            IRequestInfo result = SupervisorHandler.SendRequest(createSessionReq, out createSessionResponse);
            if (result.IsOk)
            {
                // Stores the id from the device and flags the session, so that OnReconnect resumes
                // it.
                SessionId = (uint)createSessionResponse.SessionId;
                _needJoin = true;
            }

            return result;
        }

        public IRequestInfo ResumeSession()
        {
            // Uses the stored SessionId, which stays at zero if no session was ever created or
            // joined.
            ResumeSession_Request resumeSessionReq = new ResumeSession_Request(SessionId);
            ResumeSession_Response resumeSessionResponse;
            IRequestInfo result = SupervisorHandler.SendRequest(resumeSessionReq, out resumeSessionResponse);
            return result;
        }

        public IRequestInfo JoinSession(uint sessionId)
        {
            return JoinSession(sessionId, XnpConnection.DefaultSessionTimeoutSec);
        }

        public IRequestInfo JoinSession(uint sessionId, uint sessionTimeout)
        {
            JoinSession_Request joinSessionReq = new JoinSession_Request(sessionId, sessionTimeout);
            JoinSession_Response joinSessionResponse;
            IRequestInfo result = SupervisorHandler.SendRequest(joinSessionReq, out joinSessionResponse);
            if (result.IsOk)
            {
                // The id is stored only on success; after a failed join the previous SessionId is
                // kept.
                SessionId = sessionId;
                _needJoin = true;
            }

            return result;
        }

        public IRequestInfo AbandonSession(uint sessionId)
        {
            AbandonSession_Request abandonSessionReq = new AbandonSession_Request(sessionId);
            AbandonSession_Response abandonSessionResponse;
            IRequestInfo result = SupervisorHandler.SendRequest(abandonSessionReq, out abandonSessionResponse);
            // The flag is cleared whatever the result and whichever id was abandoned, but
            // SessionId keeps its old value.
            _needJoin = false;
            return result;
        }
        #endregion

        #region ----- Overrides -----
        protected override void Dispose(bool disposing)
        {
            // Explicit disposal followed by the finalizer would otherwise reach base.Dispose
            // twice.
            if (!_isDisposed)
            {
                _isDisposed = true;
                base.Dispose(disposing);
            }
        }

        protected override IRequestInfo OnReconnect()
        {
            // Repeats the connect subscriptions first; the session is resumed only if they
            // succeeded and a session was flagged.
            IRequestInfo result = OnConnect();
            if (result.IsOk && _needJoin)
            {
                result = ResumeSession();
            }

            return result;
        }
        #endregion

        #region ----- Private fields -----
        private bool _isDisposed;
        /// <summary>
        /// Set to true by a successful CreateSession or JoinSession and to false by AbandonSession;
        /// OnReconnect checks it before resuming.
        /// </summary>
        private bool _needJoin;
        #endregion
    }
}

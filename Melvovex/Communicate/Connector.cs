/*
 * Carries messages between named endpoints on one machine over named pipes: one-way event
 * messages, and request messages that are answered with a response. An endpoint with a non-empty
 * own name creates a lock file in the temp folder. It then starts two background loops that serve
 * the pipes "<name>_request_listener" and "<name>_event_listener", each guarded by a named
 * semaphore of count one so that one sender writes at a time. A sender waits for the target's lock
 * file and semaphore, takes the semaphore, connects, and writes a 4-byte length followed by the
 * BinaryFormatter payload. A response travels back to the requester's request pipe, where the
 * listener stores it in a shared slot that the blocked request push polls. Dispose writes a string
 * payload to each of its own pipes to wake the loops so they see the disposed flag and stop.
 */
using System;
using System.IO;
using System.IO.Pipes;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Melvovex.Communicate
{
    /// <summary>
    /// IPC Connector.
    /// </summary>
    public class Connector : IDisposable
    {
        /// <summary>
        /// Written by the request listener loop when a ResponseMessage arrives, and read and
        /// cleared by the polling loop of the request push; it holds at most one response, so a
        /// newer arrival replaces an unread one.
        /// </summary>
        private ResponseMessage _waitResMessage;
        /// <summary>
        /// Held across the whole send-and-wait of a request push and never taken by the listener
        /// loops.
        /// </summary>
        private readonly object _requestLock = new object();
        /// <summary>
        /// Kept open for the life of the connector; other connectors poll for this file's existence
        /// to tell that this endpoint is up.
        /// </summary>
        private FileStream _syncStream;
        /// <summary>
        /// Shared by every send and by both listener loops; the binder limits which types
        /// deserialization will construct.
        /// </summary>
        private readonly BinaryFormatter _formatter = new BinaryFormatter { Binder = new MessageBinder() };
        /// <summary>
        /// An empty own name means no lock file and no listeners, so this connector can only send,
        /// and its request pushes return null right after sending.
        /// </summary>
        private readonly string _selfListener = string.Empty;
        /// <summary>
        /// An empty target name makes both public Push overloads return false or null at once.
        /// </summary>
        private readonly string _targetListener = string.Empty;
        /// <summary>
        /// Raised on the event listener's background task, not on the thread that built the
        /// connector.
        /// </summary>
        public event PopEventMessageEventHandler PopEventMessage;
        /// <summary>
        /// Raised on a separate task per request; a non-null return value is sent back as the
        /// response.
        /// </summary>
        public event PopRequestMessageEventHandler PopRequestMessage;
        /// <summary>
        /// Set by Dispose before the wake-up messages are sent; each listener loop checks it after
        /// closing a connection and stops when it is set.
        /// </summary>
        private bool _isDisposed;

        /// <summary>
        /// Lock file path of self connector.
        /// </summary>
        private string SyncStreamFileSelf => Path.Combine(Path.GetTempPath(), "~" + _selfListener + "_listener.lock");

        /// <summary>
        /// Lock file path of target connector.
        /// </summary>
        private string SyncStreamFileTarget => Path.Combine(Path.GetTempPath(), "~" + _targetListener + "_listener.lock");

        /// <summary>
        /// Constructor.
        /// </summary>
        public Connector(string connectFrom, string connectTo)
        {
            _selfListener = connectFrom;
            _targetListener = connectTo;

            Logger.Debug($"Initialize connector : self=[{connectFrom}],target=[{connectTo}]");
            // Must run after both names are assigned, because the lock file path and the pipe and
            // semaphore names are built from _selfListener.
            InitalizeListener();
        }

        /// <summary>
        /// Dispose.
        /// </summary>
        public void Dispose()
        {
            // A second call returns here, so the wake-up messages are sent only once.
            if (_isDisposed)
            {
                return;
            }

            // Set before waking the loops so that, after handling the wake-up connection, they
            // break instead of creating a new server stream.
            _isDisposed = true;
            DisposeRequestListener();
            DisposeEventListener();
        }

        /// <summary>
        /// Push event message.
        /// </summary>
        public bool Push(EventMessage eveMessage, long timeoutMilliseconds = -1)
        {
            if (string.IsNullOrEmpty(_targetListener))
            {
                return false;
            }

            Logger.Debug($"Push event message : to=[{_targetListener}]");
            // The wait counts loop turns, not elapsed time: waitMillisec starts at 1 and grows by
            // one after each delay of at least 1 ms, so with a timeout of 100 the loop gives up
            // after 99 delays, which may take longer than 100 ms. A timeout of zero or below waits
            // without limit. Reading .Result blocks the calling thread.
            if (!Task.Run(async () =>
            {
                long waitMillisec = 1;
                while (!File.Exists(SyncStreamFileTarget))
                {
                    await Task.Delay(1).ConfigureAwait(false);
                    waitMillisec++;

                    if (timeoutMilliseconds > 0 && waitMillisec >= timeoutMilliseconds)
                    {
                        return false;
                    }
                }

                return true;
            }).Result)
            {
                Logger.Debug("Timeout!!");
                return false;
            }

            Semaphore hSemaphore = null;
            // The target creates its semaphores only after its lock file, so the file alone does
            // not mean the semaphore exists yet; this second wait has its own full timeout budget,
            // so the total wait can reach about twice the timeout.
            if (!Task.Run(async () =>
            {
                long waitMillisec = 1;
                while (!Semaphore.TryOpenExisting(_targetListener + "_event_listener", out hSemaphore))
                {
                    await Task.Delay(1).ConfigureAwait(false);
                    waitMillisec++;

                    if (timeoutMilliseconds > 0 && waitMillisec >= timeoutMilliseconds)
                    {
                        return false;
                    }
                }

                return true;
            }).Result)
            {
                Logger.Debug("Timeout!!");
                return false;
            }

            // Blocks without a timeout. Holding the count-one semaphore keeps other senders from
            // connecting while this message is written, since the server pipe allows a single
            // instance.
            hSemaphore.WaitOne();
            Logger.Debug($"WaitOne : {_targetListener}_event_listener");

            var pipe = new NamedPipeClientStream(".", _targetListener + "_event_listener", PipeDirection.InOut);
            // Connect has no timeout and waits until the listener has created its next server
            // stream.
            pipe.Connect();
            Logger.Debug($"Connect : {_targetListener}_event_listener");
            using (var ms = new MemoryStream())
            {
                _formatter.Serialize(ms, eveMessage);
                var buffer = ms.ToArray();
                var height = buffer.Length;
                // The frame is a 4-byte length in machine byte order from BitConverter, then the
                // payload; both listener loops read this same layout.
                var tmp = BitConverter.GetBytes(height);
                pipe.Write(tmp, 0, tmp.Length);
                pipe.Write(buffer, 0, height);
                Logger.Debug($"[SND]{eveMessage.Print()}");
                pipe.Flush();
            }

            // The connection is closed before the semaphore is released, so the next sender does
            // not try to connect while this connection is still open.
            pipe.Close();
            Logger.Debug($"Disconnect : {_targetListener}_event_listener");
            hSemaphore.Release();
            Logger.Debug($"Release : {_targetListener}_event_listener");
            // True means the bytes were written, not that any handler ran.
            return true;
        }

        /// <summary>
        /// Push request message.
        /// </summary>
        public ResponseMessage Push(RequestMessage reqMessage, long timeoutMilliseconds = -1)
        {
            if (string.IsNullOrEmpty(_targetListener))
            {
                return null;
            }

            Logger.Debug($"Push request message : to=[{_targetListener}]");
            if (!Task.Run(async () =>
            {
                long waitMillisec = 1;
                while (!File.Exists(SyncStreamFileTarget))
                {
                    await Task.Delay(1).ConfigureAwait(false);
                    waitMillisec++;

                    if (timeoutMilliseconds > 0 && waitMillisec >= timeoutMilliseconds)
                    {
                        return false;
                    }
                }

                return true;
            }).Result)
            {
                Logger.Debug("Timeout!!");
                return null;
            }

            Semaphore hSemaphore = null;
            // The same semaphore wait as for events, but on the target's request pipe.
            if (!Task.Run(async () =>
            {
                long waitMillisec = 1;
                while (!Semaphore.TryOpenExisting(_targetListener + "_request_listener", out hSemaphore))
                {
                    await Task.Delay(1).ConfigureAwait(false);
                    waitMillisec++;

                    if (timeoutMilliseconds > 0 && waitMillisec >= timeoutMilliseconds)
                    {
                        return false;
                    }
                }

                return true;
            }).Result)
            {
                Logger.Debug("Timeout!!");
                return null;
            }

            // One request waits for its response at a time: the response slot is shared, so a
            // request pushed meanwhile from another thread could take the other one's response.
            lock (_requestLock)
            {
                // A response left by a request that timed out is not this one's.
                _waitResMessage = null;
                // Taken inside the request lock, so a second request push from this connector
                // waits on the lock rather than on the semaphore.
                hSemaphore.WaitOne();
                Logger.Debug($"WaitOne : {_targetListener}_request_listener");

                var pipe = new NamedPipeClientStream(".", _targetListener + "_request_listener", PipeDirection.InOut);
                pipe.Connect();
                Logger.Debug($"Connect : {_targetListener}_request_listener");
                using (var ms = new MemoryStream())
                {
                    // Each hop appends its own name after a ';', so a request made by A and pushed
                    // on by B carries "A;B"; the response side pops the last name to choose where
                    // to send it.
                    if (!string.IsNullOrEmpty(reqMessage._requestedBy))
                    {
                        var tmp = new StringBuilder(reqMessage._requestedBy);
                        tmp.Append(";").Append(_selfListener);
                        reqMessage._requestedBy = tmp.ToString();
                    }
                    else
                    {
                        // With an empty own name this stays empty, and the responder's
                        // Push(ResponseMessage) then returns without sending.
                        reqMessage._requestedBy = _selfListener;
                    }

                    _formatter.Serialize(ms, reqMessage);
                    var buffer = ms.ToArray();
                    var height = buffer.Length;
                    var tmp2 = BitConverter.GetBytes(height);
                    pipe.Write(tmp2, 0, tmp2.Length);
                    pipe.Write(buffer, 0, height);
                    Logger.Debug($"[SND]{reqMessage.Print()}");
                    pipe.Flush();
                }

                pipe.Close();
                Logger.Debug($"Disconnect : {_targetListener}_request_listener");
                hSemaphore.Release();
                Logger.Debug($"Release : {_targetListener}_request_listener");

                Logger.Debug($"Wait response message");
                // Only a connector with its own request listener can receive the response, so a
                // send-only connector stops here.
                if (!string.IsNullOrEmpty(_selfListener))
                {
                    // Polls the slot once per turn of at least 1 ms, using the same turn-counting
                    // timeout as above; on a match it takes the response and empties the slot for
                    // the next request.
                    return Task.Run(async () =>
                    {
                        long waitMillisec = 1;
                        // A late response to an earlier request of another code is passed over.
                        while (_waitResMessage == null || _waitResMessage.Code != reqMessage.Code)
                        {
                            await Task.Delay(1).ConfigureAwait(false);
                            waitMillisec++;

                            if (timeoutMilliseconds > 0 && waitMillisec >= timeoutMilliseconds)
                            {
                                Logger.Debug("Timeout!!");
                                return null;
                            }
                        }

                        var tmp = _waitResMessage;
                        _waitResMessage = null;
                        return tmp;
                    }).Result;
                }

                Logger.Debug($"Skipped!!");
                return null;
            }
        }

        /// <summary>
        /// Initalize listener is create temp "..._listener.lock" file.
        /// </summary>
        private void InitalizeListener()
        {
            // No own name means nothing to listen on, and no lock file is made.
            if (string.IsNullOrEmpty(_selfListener))
            {
                return;
            }

            // Any existing file at this path, whoever created it, makes construction throw, and no
            // listener starts.
            if (File.Exists(SyncStreamFileSelf))
            {
                throw new ArgumentException($"\"{_selfListener}\" connector is already exists.");
            }

            // FileMode.Create makes the file; the stream stays open until Dispose.
            _syncStream = new FileStream(SyncStreamFileSelf, FileMode.Create, FileAccess.Write);
            // The request listener starts before the event listener. Both start after the lock
            // file exists, which is why senders poll for the semaphore as well.
            RequestListener();
            EventListener();
        }

        /// <summary>
        /// Dispose request listener.
        /// </summary>
        private void DisposeRequestListener()
        {
            if (string.IsNullOrEmpty(_selfListener))
            {
                return;
            }

            // OpenExisting throws if the semaphore is gone. Taking it waits for any sender that is
            // still writing, and then this connector connects to its own pipe like any other
            // client.
            var hSemaphore = Semaphore.OpenExisting(_selfListener + "_request_listener");
            hSemaphore.WaitOne();
            var pipe = new NamedPipeClientStream(".", _selfListener + "_request_listener", PipeDirection.InOut);
            pipe.Connect();
            // The lock file is removed before the wake-up message, so new senders stop finding
            // this endpoint; when the event listener is disposed next, the file is already gone
            // and the delete is skipped.
            _syncStream.Close();
            _syncStream.Dispose();
            if (File.Exists(SyncStreamFileSelf))
            {
                File.Delete(SyncStreamFileSelf);
            }

            using (var ms = new MemoryStream())
            {
                // A string passes the binder but is neither message type, so the loop drops it,
                // closes the connection, sees _isDisposed and exits.
                _formatter.Serialize(ms, "dispose request listener from internal");
                var buffer = ms.ToArray();
                var height = buffer.Length;
                // The literal 4 equals the length of BitConverter.GetBytes for an int.
                pipe.Write(BitConverter.GetBytes(height), 0, 4);
                pipe.Write(buffer, 0, height);
                pipe.Flush();
            }

            pipe.Close();
            hSemaphore.Release();
        }

        /// <summary>
        /// Dispose event listener.
        /// </summary>
        private void DisposeEventListener()
        {
            if (string.IsNullOrEmpty(_selfListener))
            {
                return;
            }

            // The same wake-up sequence as for the request listener, on the event pipe and its
            // semaphore.
            var hSemaphore = Semaphore.OpenExisting(_selfListener + "_event_listener");
            hSemaphore.WaitOne();
            var pipe = new NamedPipeClientStream(".", _selfListener + "_event_listener", PipeDirection.InOut);
            pipe.Connect();
            _syncStream.Close();
            _syncStream.Dispose();
            if (File.Exists(SyncStreamFileSelf))
            {
                File.Delete(SyncStreamFileSelf);
            }

            using (var ms = new MemoryStream())
            {
                _formatter.Serialize(ms, "dispose event listener from internal");
                var buffer = ms.ToArray();
                var height = buffer.Length;
                pipe.Write(BitConverter.GetBytes(height), 0, 4);
                pipe.Write(buffer, 0, height);
                pipe.Flush();
            }

            pipe.Close();
            hSemaphore.Release();
        }

        /// <summary>
        /// Event message listener.
        /// </summary>
        private void EventListener()
        {
            Logger.Debug($"Start : {_selfListener}_event_listener");
            // A count-one named semaphore that senders open by name; this object keeps it alive
            // until the loop ends.
            var hSemaphore = new Semaphore(1, 1, _selfListener + "_event_listener");
            // maxNumberOfServerInstances of 1 allows a single connection at a time; a new stream
            // is created after each one.
            var listener = new NamedPipeServerStream(_selfListener + "_event_listener",
                PipeDirection.InOut, 1);

            Task.Run(() =>
            {
                while (true)
                {
                    // Blocks the background thread until a sender connects.
                    listener.WaitForConnection();

                    try
                    {
                        var tmp = new byte[4];
                        listener.Read(tmp, 0, tmp.Length);
                        // A length of zero or below skips the payload, and the connection is
                        // simply closed.
                        var buffer = BitConverter.ToInt32(tmp, 0);
                        if (buffer > 0)
                        {
                            var data = new byte[buffer];
                            // A pipe read may return fewer bytes than asked, so the payload is
                            // read in a loop.
                            ReadFully(listener, data, buffer);

                            using (var ms = new MemoryStream(data))
                            {
                                // Any other payload, such as the dispose string, is dropped.
                                if (_formatter.Deserialize(ms) is EventMessage eveMessage)
                                {
                                    Logger.Debug($"[RCV]{eveMessage.Print()}");
                                    // The handler runs on this loop's thread, so the next sender
                                    // cannot connect until it returns.
                                    PopEventMessage?.Invoke(eveMessage);
                                }
                            }
                        }
                    }
                    catch
                    {
                        /*ignore.*/
                    }

                    // Every failed read, deserialization or binder rejection lands in the catch
                    // above and still reaches this point, so the loop keeps serving.
                    listener.Close();
                    listener.Dispose();

                    if (_isDisposed)
                    {
                        break;
                    }

                    listener = new NamedPipeServerStream(_selfListener + "_event_listener",
                        PipeDirection.InOut, 1);
                }

                // Waits for any sender that still holds the semaphore, then gives it back and
                // closes this handle.
                hSemaphore.WaitOne();
                hSemaphore.Release();
                hSemaphore.Close();
                hSemaphore.Dispose();
                Logger.Debug($"Finish : {_selfListener}_event_listener");
            });
        }

        /// <summary>
        /// Request message listener.
        /// </summary>
        private void RequestListener()
        {
            Logger.Debug($"Start : {_selfListener}_request_listener");
            // The request pipe carries both incoming requests and responses to this connector's
            // own requests.
            var hSemaphore = new Semaphore(1, 1, _selfListener + "_request_listener");
            var listener = new NamedPipeServerStream(_selfListener + "_request_listener",
                PipeDirection.InOut, 1);

            Task.Run(() =>
            {
                while (true)
                {
                    listener.WaitForConnection();

                    try
                    {
                        var tmp = new byte[4];
                        listener.Read(tmp, 0, tmp.Length);
                        var buffer = BitConverter.ToInt32(tmp, 0);
                        if (buffer > 0)
                        {
                            var data = new byte[buffer];
                            ReadFully(listener, data, buffer);

                            using (var ms = new MemoryStream(data))
                            {
                                var pop = _formatter.Deserialize(ms);
                                if (pop is RequestMessage reqMessage)
                                {
                                    Logger.Debug($"[RCV]{reqMessage.Print()}");
                                    // The handler runs on its own task so the loop can accept the
                                    // next connection at once, including a response that a request
                                    // pushed by the handler is waiting for.
                                    Task.Run(() =>
                                    {
                                        var resMessage = PopRequestMessage?.Invoke(reqMessage);
                                        if (resMessage != null)
                                        {
                                            // Sent to the last name in the response's _requestedBy
                                            // chain.
                                            Push(resMessage);
                                        }
                                    });
                                }
                                else if (pop is ResponseMessage tmpResMessage)
                                {
                                    Logger.Debug($"[RCV]{tmpResMessage.Print()}");
                                    // Overwrites any unread response; a waiting request push takes
                                    // it only if its Code matches.
                                    _waitResMessage = tmpResMessage;
                                }
                            }
                        }
                    }
                    catch
                    {
                        /*ignore.*/
                    }

                    listener.Close();
                    listener.Dispose();
                    if (_isDisposed)
                    {
                        break;
                    }

                    listener = new NamedPipeServerStream(_selfListener + "_request_listener",
                        PipeDirection.InOut, 1);
                }

                hSemaphore.WaitOne();
                hSemaphore.Release();
                hSemaphore.Close();
                hSemaphore.Dispose();
                Logger.Debug($"Finish : {_selfListener}_request_listener");
            });
        }

        /// <summary>
        /// Read exactly count bytes from the stream.
        /// </summary>
        private static void ReadFully(Stream stream, byte[] data, int count)
        {
            // Loops until count bytes are in data; a read that returns zero means the writer
            // closed early, and the exception is caught by the listener loop.
            var offset = 0;
            while (offset < count)
            {
                var read = stream.Read(data, offset, count - offset);
                if (read <= 0)
                {
                    throw new EndOfStreamException();
                }

                offset += read;
            }
        }

        /// <summary>
        /// Push response message.
        /// </summary>
        private void Push(ResponseMessage resMessage)
        {
            // Split returns at least one element, so the last one is always taken; for "A;B"
            // requestedBy becomes "B" and "A" is left for the next hop.
            var splits = resMessage._requestedBy.Split(';');
            var requestedBy = string.Empty;
            if (splits.Length > 0)
            {
                requestedBy = splits[splits.Length - 1];
                var tmp = resMessage._requestedBy.Replace(requestedBy, "");
                tmp = tmp.TrimEnd(';');
                resMessage._requestedBy = tmp;
            }

            // An empty last name, as from an empty chain, leaves no one to answer.
            if (string.IsNullOrEmpty(requestedBy))
            {
                return;
            }

            var lockFile = Path.Combine(Path.GetTempPath(), "~" + requestedBy + "_listener.lock");
            // A requester whose lock file is gone is taken to have closed, and the response is
            // dropped.
            if (!File.Exists(lockFile))
            {
                return;
            }

            Logger.Debug($"Push response message : to=[{requestedBy}]");

            // OpenExisting throws if the requester's semaphore is gone; the exception ends the
            // handler task that called this method.
            var hSemaphore = Semaphore.OpenExisting(requestedBy + "_request_listener");
            hSemaphore.WaitOne();
            Logger.Debug($"WaitOne : {requestedBy}_request_listener");

            var pipe = new NamedPipeClientStream(".", requestedBy + "_request_listener", PipeDirection.InOut);
            pipe.Connect();
            Logger.Debug($"Connect : {requestedBy}_request_listener");
            using (var ms = new MemoryStream())
            {
                _formatter.Serialize(ms, resMessage);
                var buffer = ms.ToArray();
                var height = buffer.Length;
                var tmp = BitConverter.GetBytes(height);
                pipe.Write(tmp, 0, tmp.Length);
                pipe.Write(buffer, 0, height);
                Logger.Debug($"[SND]{resMessage.Print()}");
                pipe.Flush();
            }

            pipe.Close();
            Logger.Debug($"Disconnect : {requestedBy}_request_listener");
            hSemaphore.Release();
            Logger.Debug($"Release : {requestedBy}_request_listener");
        }

        /// <summary>
        /// Reads only the message types and the enums their data carries; data of primitives,
        /// strings and their arrays needs no binding. Any other type stops the read.
        /// </summary>
        private sealed class MessageBinder : SerializationBinder
        {
            /// <summary>
            /// Only the simple assembly name is kept, dropping version, culture and key, before
            /// Type.GetType looks the type up. An unknown type gives null, which fails the check
            /// and throws.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                var type = Type.GetType(typeName + ", " + new AssemblyName(assemblyName).Name);
                if (type == typeof(EventMessage) || type == typeof(RequestMessage) ||
                    type == typeof(ResponseMessage) || type?.IsEnum == true)
                {
                    return type;
                }

                throw new SerializationException($"\"{typeName}\" is not a message type.");
            }
        }
    }
}

/*
 * Keeps one ISensor created through DriverManager and one QueueWorker in static fields.
 * CreateSensor must run before the members that use _sensor directly, such as ConnectionState,
 * GetInterface and the connect and disconnect calls. CreateSensor first disposes any earlier
 * sensor off the calling thread and detaches the handlers passed in. The queue starts with 10 on
 * the first EnqueueCommand, and until then the complete and cancel calls do nothing. Sensor
 * details are read through the property interface and fall back to "Unknown", with lookup failures
 * logged through ErrorExt.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Melvovex;
using Melvovex.Control;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverManagement.Windows;
using Brimeto.Brasatec.Interfaces.SensorProperties;

namespace G3DTools.Sensor
{
    /// <summary>
    /// Holds the single BRASATEC sensor and the command queue shared by the whole application.
    /// </summary>
    public static class SensorManager
    {
        public const double VerticalLimit = 2.6;

        #region Fields

        private static QueueWorker _queueWorker;
        private static ISensor _sensor;

        #endregion

        #region Properties

        /// <summary>
        /// This is true once CreateSensor has run and stays so until Dispose clears the field.
        /// </summary>
        public static bool IsValidSensor => _sensor != null;

        public static ConnectionState ConnectionState => _sensor.ConnectionState;

        public static string Name
        {
            get
            {
                // Returns "Unknown" when there is no sensor, when the property is absent, or when
                // the lookup threw.
                var p = GetProperty<ISensorNameProperty>(SensorPropertyType.Name);
                return p == null ? "Unknown" : p.Value;
            }
        }

        public static string Model
        {
            get
            {
                var p = GetProperty<ISensorModelProperty>(SensorPropertyType.Model);
                return p == null ? "Unknown" : p.Value;
            }
        }

        public static string SerialNumber
        {
            get
            {
                var p = GetProperty<ISensorSerialNumberProperty>(SensorPropertyType.SerialNumber);
                return p == null ? "Unknown" : p.Value;
            }
        }

        public static string FwNumber
        {
            get
            {
                var p = GetProperty<ISensorFirmwareProperty>(SensorPropertyType.Firmware);
                return p == null ? "Unknown" : p.Value;
            }
        }

        /// <summary>
        /// Reports true before the first command has created the queue.
        /// </summary>
        public static bool IsQueueEmpty => _queueWorker?.IsEmpty ?? true;

        #endregion

        #region Methods

        /// <summary>
        /// Stops the queue first, then disposes the sensor while ignoring any exception. The
        /// finally block clears the field, so IsValidSensor turns false.
        /// </summary>
        public static void Dispose()
        {
            _queueWorker?.Stop();

            if (_sensor != null)
            {
                try
                {
                    _sensor.Dispose();
                }
                catch (Exception)
                {
                    // ignored
                }
                finally
                {
                    _sensor = null;
                }
            }
        }

        /// <summary>
        /// Only the delegates passed in now are removed from the old sensor, so they must be the
        /// same handlers that were attached earlier. The old sensor is disposed on the thread pool
        /// and awaited before the new one is created and hooked up.
        /// </summary>
        public static async Task CreateSensor(
            EventHandler<ConnectionStateChangedEventArgs> con,
            EventHandler<SensorErrorEventArgs> error)
        {
            if (_sensor != null)
                await Task.Run(() =>
                {
                    try
                    {
                        _sensor.ConnectionStateChanged -= con;
                        _sensor.ErrorOccurred -= error;
                        _sensor.Dispose();
                    }
                    catch (Exception)
                    {
                        // ignored
                    }
                    finally
                    {
                        _sensor = null;
                    }
                });

            _sensor = DriverManager.Driver.CreateSensor();
            _sensor.ConnectionStateChanged += con;
            _sensor.ErrorOccurred += error;
        }

        public static TBrasatecInterface GetInterface<TBrasatecInterface>()
            where TBrasatecInterface : class, IBrasatecInterface
        {
            return _sensor.GetInterface<TBrasatecInterface>();
        }

        public static void BeginConnect(ConnectionType type, string host, AsyncCallback callback)
        {
            var list = new List<IConnectionParameter>();

            // Connects using a single IP parameter on the fixed port 5555.
            var ip = _sensor.CreateConnectionParameter(ConnectionParameterType.Ip) as IConnectionParameterIPSettings;
            ip.Host = host;
            ip.Port = 5555;

            list.Add(ip);
            _sensor.BeginConnect(new ConnectionSettings(type, list), callback);
        }

        public static void EndConnect(IAsyncResult ar)
        {
            _sensor.EndConnect(ar);
        }

        /// <summary>
        /// Falls back to the default disconnect when the sensor doesn't support the requested mode.
        /// </summary>
        public static void BeginDisconnect(DisconnectMode mode, AsyncCallback callback, object state = null)
        {
            if (_sensor.IsSupported(mode))
                _sensor.BeginDisconnect(mode, callback, state);
            else
                _sensor.BeginDisconnect(callback, state);
        }

        public static void EndDisconnect(IAsyncResult ar)
        {
            _sensor.EndDisconnect(ar);
        }

        public static void CancelConnect()
        {
            _sensor.CancelConnect();
        }

        /// <summary>
        /// A NotConnectedException is logged as a short message without the exception itself.
        /// </summary>
        public static void ErrorExt(Exception exp)
        {
            if (exp is NotConnectedException)
                Logger.Error((Exception) null, "Sensor is not connected.");
            else
                Logger.Error(exp);
        }

        public static void ErrorExt(Exception exp, string message)
        {
            if (exp is NotConnectedException)
                Logger.Error((Exception) null, message + " : Sensor is not connected.");
            else
                Logger.Error(exp, message);
        }

        /// <summary>
        /// The queue is created on the first call, and isBegin is passed into the QueueItem.
        /// </summary>
        public static string EnqueueCommand(Action<string> action, bool isBegin = false)
        {
            if (_queueWorker == null)
                _queueWorker = QueueWorker.StartNew(10);

            return _queueWorker.Enqueue(action, isBegin);
        }

        public static void CompleteCommand()
        {
            if (_queueWorker == null) return;
            _queueWorker.Complete();
        }

        public static string EnqueueCancelCommand(Action<string> action)
        {
            // Returns an empty string when no command has been queued yet.
            if (_queueWorker == null) return "";
            return _queueWorker.EnqueueCancel(action);
        }

        /// <summary>
        /// Returns default when there is no sensor, when the property is absent, or when an
        /// exception is logged through ErrorExt. The cast assumes the stored property implements T.
        /// </summary>
        private static T GetProperty<T>(SensorPropertyType type) where T : ISensorProperty
        {
            if (_sensor == null)
                return default;

            try
            {
                var p = GetInterface<IBrasatecSensorProperties>();
                if (p.HasProperty(type))
                    return (T) p.GetProperty(type);
            }
            catch (Exception ex)
            {
                ErrorExt(ex);
            }

            return default;
        }

        #endregion
    }
}

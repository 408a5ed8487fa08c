/*
 * Connects two total-station features to the public interfaces by forwarding calls to proxy
 * wrappers and converting enum values between the public and proxy sides through mapping tables.
 * MultiTrackTarget reads, writes and lists check-id modes through the multi-track view of its
 * target proxy, and CheckIdModeMap converts each value. TargetAiming2 gets a target aiming proxy
 * from a connected sensor. It lists the supported parameter types through ParameterTypeMap,
 * creates a lost-target-follow-time parameter, and reads or writes that value on the station. Its
 * set and get calls share one lock and check the sensor's connection before touching the proxy.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace AutolockCalibrationBridge
{
    #region Class Implementation
    /// <summary>
    /// Uses the ProxyObject held by PrismIdTarget and asks getBrimetoMultiTrackTarget for the
    /// multi-track view on every access, so no view is cached between calls.
    /// </summary>
    internal class MultiTrackTarget : PrismIdTarget,  Brimeto.Brasatec.Interfaces.TotalStation.Targets.IBrimetoMultiTrackTarget
    {
        #region Construction
        /// <summary>
        ///  Overload of constructor.  Sets Target Type and pass proxy object.
        /// </summary>
        /// <param name="proxyObject">proxy object. [in]</param>
        /// <param name="targetType">Target Type. [in]</param>
        protected internal MultiTrackTarget(Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ITargetProxy proxyObject, Brimeto.Brasatec.Interfaces.TotalStation.Targets.TargetType targetType)
            : base(proxyObject, targetType)
        {

        }
        #endregion
        #region implements Brimeto.Brasatec.Interfaces.TotalStation.Targets.IBrimetoMultiTrackTarget

        /// <summary>
        /// For explanation see Brimeto.Brasatec.Interfaces.TotalStation.Targets.IBrimetoMultiTrackTarget.CheckIdMode.
        /// </summary>
        /// <exception cref="Brimeto.Brasatec.NotConnectedException">Thrown if not connected to total station.</exception>
        public Brimeto.Brasatec.Interfaces.TotalStation.Targets.BrimetoMultiTrackCheckIdMode CheckIdMode
        {
            get
            {
                // Reads the proxy-side mode and maps it back to the public enum with the static
                // Map of the table closed over CheckIdModeMap, so only Active and SemiActive have
                // entries to map from.
                return Brimeto.Brasatec.DriverCommon.MappingTable<CheckIdModeMap,
                    Brimeto.Brasatec.Interfaces.TotalStation.Targets.BrimetoMultiTrackCheckIdMode,
                    Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.BrimetoMultiTrackCheckIdModeProxy>.
                    Map.MapValueToKey(Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ITargetProxy.getBrimetoMultiTrackTarget(ProxyObject).getCheckIdMode());
            }
            set
            {
                // Maps the public value to its proxy value first, using the same table as the
                // getter, so a round trip of Active gives TMTCIM_Active on the proxy and Active
                // again on read.
                Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ITargetProxy.getBrimetoMultiTrackTarget(ProxyObject).setCheckIdMode(Brimeto.Brasatec.DriverCommon.MappingTable<CheckIdModeMap,
                    Brimeto.Brasatec.Interfaces.TotalStation.Targets.BrimetoMultiTrackCheckIdMode,
                    Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.BrimetoMultiTrackCheckIdModeProxy>.
                    Map.MapKeyToValue(value));
            }
        }

#pragma warning restore 1591 
        #endregion

        /// <summary>
        /// Mapping table whose Fill registers the public-to-proxy pairs. The getter, the setter and
        /// ListSupportedCheckIdModes all reach these pairs through MappingTable&lt;CheckIdModeMap,
        /// ...&gt;.Map.
        /// </summary>
        private class CheckIdModeMap : Brimeto.Brasatec.DriverCommon.MappingTable<CheckIdModeMap, Brimeto.Brasatec.Interfaces.TotalStation.Targets.BrimetoMultiTrackCheckIdMode, Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.BrimetoMultiTrackCheckIdModeProxy>
        {
            protected override void Fill()
            {
                // Each Add pairs a public key with a proxy value, and the Map methods translate in
                // either direction using these two pairs.
                Add(Brimeto.Brasatec.Interfaces.TotalStation.Targets.BrimetoMultiTrackCheckIdMode.Active, Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.BrimetoMultiTrackCheckIdModeProxy.TMTCIM_Active);
                Add(Brimeto.Brasatec.Interfaces.TotalStation.Targets.BrimetoMultiTrackCheckIdMode.SemiActive, Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.BrimetoMultiTrackCheckIdModeProxy.TMTCIM_SemiActive);
            }
        }

        /// <summary>
        /// For explanation see Brimeto.Brasatec.Interfaces.TotalStation.Targets.IBrimetoMultiTrackTarget.ListSupportedCheckIdModes.
        /// </summary>
        /// <exception cref="Brimeto.Brasatec.NotConnectedException">Thrown if not connected to total station.</exception>
        public IEnumerable<Brimeto.Brasatec.Interfaces.TotalStation.Targets.BrimetoMultiTrackCheckIdMode> ListSupportedCheckIdModes()
        {
            // The station is asked for its list as soon as this method runs, but Select is
            // deferred, so each proxy value is mapped only when the caller enumerates the result.
            return Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ITargetProxy.getBrimetoMultiTrackTarget(ProxyObject).listSupportedCheckIdModes().Select(type => Brimeto.Brasatec.DriverCommon.MappingTable<CheckIdModeMap,
                    Brimeto.Brasatec.Interfaces.TotalStation.Targets.BrimetoMultiTrackCheckIdMode,
                    Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.BrimetoMultiTrackCheckIdModeProxy>.
                    Map.MapValueToKey(type));
        }
    }

    /// <summary>
    /// Adapts the target aiming proxy to BrasatecTargetAimingBase, and LostTargetFollowTime is the
    /// only parameter type it handles in create, set and get.
    /// </summary>
    internal class TargetAiming2 : Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.TargetAiming.BrasatecTargetAimingBase
    {
        #region Member variables

        /// <summary>
        /// Kept so that every public call can check the connection state again, because the sensor
        /// may disconnect after construction.
        /// </summary>
        private readonly TotalStationSensor _sensor;
        /// <summary>
        /// Obtained once in the constructor and reused by every method; it is never replaced.
        /// </summary>
        private readonly Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.IBrasatecTargetAimingProxy _proxy;
        /// <summary>
        /// Taken by SetTargetAimingParameter and GetTargetAimingParameter, so one caller's
        /// fetch-modify-write on the proxy parameter cannot interleave with another's.
        /// </summary>
        private readonly object m_ProxyLock = new object();
        #endregion Member variables
        #region Construction
        /// <summary>
        /// Overload of constructor.  Requires a connected sensor and obtains the target aiming proxy.
        /// </summary>
        /// <param name="sensor">TotalStationSensor [in]</param>
        /// <param name="proxy">IBrasatecInterfaceProxy [in]</param>
        public TargetAiming2(TotalStationSensor sensor, Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy proxy)
        {
            _sensor = sensor;
            // Checks the connection before asking for the proxy, so a disconnected sensor throws
            // NotConnectedException and no proxy is obtained.
            if (_sensor.ConnectionState != Brimeto.Brasatec.Connection.ConnectionState.Connected)
                throw new Brimeto.Brasatec.NotConnectedException();

            _proxy = Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.IBrasatecTargetAimingProxy.getTargetAiming(proxy);
        }
        #endregion Construction
        /// <summary>
        /// Holds a single pair, LostTargetFollowTime to TAPT_LostTargetFollowTime, which is what
        /// ListSupportedParameterTypes uses to convert the station's list.
        /// </summary>
        private class ParameterTypeMap :
            Brimeto.Brasatec.DriverCommon.MappingTable<ParameterTypeMap,
            Brimeto.Brasatec.Interfaces.TotalStation.TargetAiming.TargetAimingParameterType,
            Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.TargetAimingParameterTypeProxy>
        {
            protected override void Fill()
            {
                Add(Brimeto.Brasatec.Interfaces.TotalStation.TargetAiming.TargetAimingParameterType.LostTargetFollowTime,
                    Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.TargetAimingParameterTypeProxy.TAPT_LostTargetFollowTime);
            }
        }
        #region implements TargetAiming


        /// <summary>
        /// List of supported target aiming parameter types.  
        /// The Station will not allow modification of un-supported types.  
        /// The CreateParameter of this parameter type, will cause an exception.
        /// </summary>
        public override IEnumerable<Brimeto.Brasatec.Interfaces.TotalStation.TargetAiming.TargetAimingParameterType>
            ListSupportedParameterTypes()
        {
            // Because the method uses yield return, this check runs on the first MoveNext of the
            // enumeration, not when the method is called.
            if (_sensor.ConnectionState != Brimeto.Brasatec.Connection.ConnectionState.Connected)
                throw new Brimeto.Brasatec.NotConnectedException();
            
            var proxy = _proxy.listSupportedParameterTypes();
            foreach (Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.TargetAimingParameterTypeProxy parameterType in proxy)
            {
                // Converts each proxy type to its public key as it is enumerated, through the one
                // pair registered in ParameterTypeMap.
                yield return ParameterTypeMap.Map.MapValueToKey(parameterType);
            }
        }

        /// <summary>
        /// Factory Function for Parameters of type Brimeto.Brasatec.Interfaces.TotalStation.TargetAiming.TargetAimingParameterType.
        /// An exception will occur if the parameter type is not listed in ListSupportedParameterTypes method.
        /// </summary>
        /// <param name="parameterType">enum for parameter. [in]</param>
        public override Brimeto.Brasatec.Interfaces.TotalStation.TargetAiming.ITargetAimingParameter
            CreateParameter(Brimeto.Brasatec.Interfaces.TotalStation.TargetAiming.TargetAimingParameterType parameterType)
        {
            // Builds the object locally without contacting the station or checking the connection,
            // so it works while disconnected.
            if (parameterType == Brimeto.Brasatec.Interfaces.TotalStation.TargetAiming.TargetAimingParameterType.LostTargetFollowTime)
            {
                const double time = 0.0;
                const double defaultTime = 10.0;
                // The arguments are passed in the order (time, defaultTime), giving a parameter
                // with time 0.0 and default 10.0.
                return new Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.TargetAiming.TargetAimingParameterLostTargetFollowTime(time, defaultTime);
            }
            // Reached for every type other than LostTargetFollowTime.
            throw new System.ArgumentException("Unsupported parameter type. Use ListSupportedParameterTypes to see which are supported");
        }

        /// <summary>
        /// Implementation for SetTargetAimingParameter.  See Sensor interface for details.
        /// </summary>
        /// <param name="parameter"> Type of parameter to set. [in]</param>
        public override void SetTargetAimingParameter(Brimeto.Brasatec.Interfaces.TotalStation.TargetAiming.ITargetAimingParameter parameter)
        {          
            // The whole check-fetch-modify-write sequence runs under the lock.
            lock(m_ProxyLock)
            {
                if (_sensor.ConnectionState != Brimeto.Brasatec.Connection.ConnectionState.Connected)
                    throw new Brimeto.Brasatec.NotConnectedException();
            
                // The null check comes after the connection check, so a null argument on a
                // disconnected sensor throws NotConnectedException, not ArgumentNullException.
                if (parameter == null) throw new System.ArgumentNullException("parameter");
                if (parameter is Brimeto.Brasatec.Interfaces.TotalStation.TargetAiming.ITargetAimingParameterLostTargetFollowTime)
                {
                    var aimingParameter = parameter as Brimeto.Brasatec.Interfaces.TotalStation.TargetAiming.ITargetAimingParameterLostTargetFollowTime;
                    {
                        // Fetches the station's current parameter object, replaces only its follow
                        // time, and writes the same object back through setTargetAimingParameter.
                        Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ITargetAimingParameterLostTargetFollowTimeProxy proxyParameter = Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ITargetAimingParameterProxy.getTargetAimingParameterLostTargetFollowTime(_proxy.getTargetAimingParameter(Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.TargetAimingParameterTypeProxy.TAPT_LostTargetFollowTime));
                        proxyParameter.setLostTargetFollowTime(aimingParameter.LostTargetFollowTime);
                        _proxy.setTargetAimingParameter(proxyParameter);
                    }
                }
                else
                    throw new System.ArgumentException("Invalid TargetAiming.", "parameter");
            }
        }

        /// <summary>
        /// Implementation of GetTargetAimingParameter method.  See Sensor interface for details.
        /// </summary>
        /// <param name="parameter"> Parameter type to retrieve. [in]</param>
        /// <returns>Created parameter with retrieved value.</returns>
        public override Brimeto.Brasatec.Interfaces.TotalStation.TargetAiming.ITargetAimingParameter GetTargetAimingParameter(Brimeto.Brasatec.Interfaces.TotalStation.TargetAiming.TargetAimingParameterType parameter)
        {
            lock(m_ProxyLock)
            {
                if (_sensor.ConnectionState != Brimeto.Brasatec.Connection.ConnectionState.Connected)
                    throw new Brimeto.Brasatec.NotConnectedException();
            
                // Rejects other types before CreateParameter is called, so CreateParameter's own
                // exception is not reached from here.
                if (parameter != Brimeto.Brasatec.Interfaces.TotalStation.TargetAiming.TargetAimingParameterType.LostTargetFollowTime) throw new System.ArgumentException("Unsupported parameter type. Use ListSupportedParameterTypes to see which are supported.");	            
                // CreateParameter supplies an object whose initial time of 0.0 is overwritten
                // below with the value read from the station, while its default of 10.0 is kept.
                var rcParameter = (Brimeto.Brasatec.Interfaces.TotalStation.TargetAiming.ITargetAimingParameterLostTargetFollowTime)CreateParameter(parameter);
                Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ITargetAimingParameterLostTargetFollowTimeProxy proxyParameter = Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ITargetAimingParameterProxy.getTargetAimingParameterLostTargetFollowTime(
                    _proxy.getTargetAimingParameter(Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.TargetAimingParameterTypeProxy.TAPT_LostTargetFollowTime));
                // Copies the value the station reports into the returned object, so the result
                // carries the live setting, not the creation value.
                rcParameter.LostTargetFollowTime = proxyParameter.getLostTargetFollowTime();
                return rcParameter;
            }
        }

        #endregion implements TargetAiming
    }
    #endregion Class Implementation

}

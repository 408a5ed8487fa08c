/*
 * Presents a GNSS sensor's logged sessions through the common session-info types by delegating to
 * the proxy session-info object. Reading walks each session's proxy log-info entries, converts
 * each recognised kind to its common counterpart and collects them in one container per session.
 * Deleting requires a session name produced by that read. Both public methods take the same lock,
 * so on one adapter a read and a delete never run at the same time.
 */
using System;
using System.Collections.Generic;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.DataLog;
using Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.SessionInfo;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.Gnss.Bridge;
using Brimeto.Brasatec.DriverProxy.Gnss.Wrapper;
using Brimeto.Brasatec.Interfaces.Gnss.DataLog;
using Brimeto.Brasatec.Interfaces.Gnss.SessionInfo;

namespace App.ElectronicBubble
{
	class GnssSessionInfoAdapter : BrasatecSessionInfoBase
	{
		private readonly ProxyGnssSensor _Sensor;
		private readonly IBrasatecSessionInfoProxy _ProxySessionInfo;

		private readonly object _Mutex = new object();


		public GnssSessionInfoAdapter(ProxyGnssSensor sensor, IBrasatecInterfaceProxy proxy)
		{
			_Sensor = sensor;
			_ProxySessionInfo = IBrasatecSessionInfoProxy.getBrasatecSessionInfo(proxy);
		}

		public override void DeleteSession(ILogSessionName sessionName)
		{
			lock (_Mutex)
			{
				// Only ProxyLogSessionName carries the proxy entry that deleteSession needs.
				// ReadSessionList creates these from LogInfo_SessionName entries, and any other
				// ILogSessionName implementation gets an ArgumentException.
				var proxy = sessionName as ProxyLogSessionName;
				if (proxy == null)
					throw new ArgumentException("Unknown sessionName subclass","sessionName");

				_ProxySessionInfo.deleteSession(ILogInfoProxy.getLogSessionName(proxy.ProxyObject));
			}
		}

		public override SessionListContainer ReadSessionList()
		{
			lock (_Mutex)
			{
				var sessionList = new List<ILogInfoContainer>();
				// Each session produces exactly one LogInfoContainer. If none of its entries are
				// recognised, that container is empty.
				foreach (var sessionInfo in _ProxySessionInfo.readSessionList().getSessionInfo())
				{
					var info = sessionInfo.getLogInfoList();
					var wrappedInfo = new List<ILogInfo>();

					foreach (var logInfo in info)
					{
						// StaticEpochs and PointName entries, and any type without a case, are
						// skipped without error.
						switch (logInfo.getLoggingInfoType())
						{
							case LoggingInfoTypeProxy.LogInfo_SessionName:
								// The cloned entry, not the loop variable, is stored in the name
								// and later passed back through DeleteSession.
								wrappedInfo.Add(new ProxyLogSessionName(logInfo.clone()));
								break;
							case LoggingInfoTypeProxy.LogInfo_EpochInterval:
								wrappedInfo.Add(new LogInterval(ILogInfoProxy.getLogInterval(logInfo).getInterval()));
								break;
							case LoggingInfoTypeProxy.LogInfo_AntennaHeight:
								var ant = ILogInfoProxy.getLogAntennaHeight(logInfo).getHeightConfiguration();
								wrappedInfo.Add(new LogAntennaHeight(new AntennaHeightConfiguration(ant.getAntennaHeight(),
									AntennaHeightParameterBridge.MeasurementMethodMap.Map.MapValueToKey(ant.getMeasurementMethod()))));
								break;
							case LoggingInfoTypeProxy.LogInfo_ElevationMask:
								wrappedInfo.Add(
									new LogElevationMask(
										ILogInfoProxy.getLogElevationMask(logInfo).getElevationMask()));
								break;
							case LoggingInfoTypeProxy.LogInfo_Antenna:
								var antenna = ILogInfoProxy.getLogAntenna(logInfo).getAntenna();
								Brimeto.Brasatec.Interfaces.Gnss.Antenna.IAntenna newAntenna = null;
								var type = antenna.getType();
								// An antenna type other than Internal or External leaves
								// newAntenna null, and a LogAntenna holding null is still added.
								if (type == AntennaTypeProxy.Internal) newAntenna = new Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Antenna.AntennaInternal(antenna.getID(), antenna.getSerialNumber());
								else if (type == AntennaTypeProxy.External) newAntenna = new Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Antenna.AntennaExternal(antenna.getID(), antenna.getSerialNumber());
								wrappedInfo.Add(new LogAntenna(newAntenna));
								break;
							case LoggingInfoTypeProxy.LogInfo_StaticEpochs:
								break;
							case LoggingInfoTypeProxy.LogInfo_PointName:
								break;
							case LoggingInfoTypeProxy.LogInfo_LogStartTime:
								var start = ILogInfoProxy.getLogStartTime(logInfo);
								// easier to convert this seconds value into .net time
								wrappedInfo.Add(new LogStartTime(new DateTime(1970, 1, 1, 0, 0, 0).AddSeconds(start.getStartTime())));
								break;
							case LoggingInfoTypeProxy.LogInfo_LoggingTime:
								wrappedInfo.Add(new LogTime(ILogInfoProxy.getLogTime(logInfo).getTime()));
								break;
						}
					}
					
					sessionList.Add(new LogInfoContainer(wrappedInfo));
				}
				return new SessionListContainer(sessionList);
			}
		}
	}
}

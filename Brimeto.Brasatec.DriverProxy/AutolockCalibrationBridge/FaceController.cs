/*
 * Controls the instrument face of a connected total station through a driver face proxy. It lists
 * the supported faces, reads the current face and changes face, converting between
 * InstrumentFaceProxy and InstrumentFace with a private mapping table. The constructor and each
 * operation throw NotConnectedException unless the sensor is Connected. GetFace and ChangeFace
 * share one lock, so their check and proxy call do not interleave on this instance.
 */
using System.Collections.Generic;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.Interfaces.TotalStation;

namespace AutolockCalibrationBridge
{
	internal class FaceController:BrasatecFaceBase
	{
		
		#region MappingTables

		private class InstrumentFaceMap:MappingTable<InstrumentFaceMap,InstrumentFace,InstrumentFaceProxy>
		{
			/// <summary>
			/// Registers the two face pairs; any other proxy face has no entry in this table.
			/// </summary>
			protected override void Fill()
			{
				Add(InstrumentFace.Face1,InstrumentFaceProxy.IF_Face1);
				Add(InstrumentFace.Face2,InstrumentFaceProxy.IF_Face2);
			}
		}

		#endregion

		#region variables
		private readonly TotalStationSensor brasatecInterface;
		private readonly IBrasatecFaceProxy face;
		private readonly object sync = new object();
		#endregion
		#region constructor

		public FaceController(TotalStationSensor brasatecInterface,Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy proxy)
		{
			this.brasatecInterface = brasatecInterface;
			// The connection check comes before the face proxy is requested, so no proxy is
			// obtained for a disconnected sensor.
			if (brasatecInterface.ConnectionState != ConnectionState.Connected)
				throw new NotConnectedException();
			face = IBrasatecFaceProxy.getBrasatecFace(proxy);
		}

		#endregion
		#region Methods

		public override IEnumerable<InstrumentFace> ListSupportedInstrumentFaces()
		{
			// This method is an iterator, so this check and the proxy call run on the first
			// MoveNext, not when the method is called, and they are not under the lock.
			if (brasatecInterface.ConnectionState != ConnectionState.Connected)
				throw new NotConnectedException();
			InstrumentFaceVector faces = face.listSupportedInstrumentFaces();
			foreach (InstrumentFaceProxy faceProxy in faces)
			{
				InstrumentFace current = InstrumentFaceMap.Map.MapValueToKey(faceProxy);
				yield return current;
			}
		}

		public override InstrumentFace GetFace()
		{
			lock (sync)
			{
				if (brasatecInterface.ConnectionState != ConnectionState.Connected)
				{
					throw new NotConnectedException();
				}
				return InstrumentFaceMap.Map.MapValueToKey(face.getFace());
			}
		}

		public override void ChangeFace()
		{
			lock (sync)
			{
				if (brasatecInterface.ConnectionState != ConnectionState.Connected)
				{
					throw new NotConnectedException();
				}
				face.changeFace();
			}
		}

		#endregion

	}
}

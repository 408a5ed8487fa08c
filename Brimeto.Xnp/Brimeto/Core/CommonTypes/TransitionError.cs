/*
 * Describes one failed state change: a text message plus the state byte it came from and the state
 * byte it was heading to, tagged with type id 67. DeviceTransitionErrors carries arrays of these
 * values. Writing order is message, from-state, to-state, and parsing follows the same order, so
 * the bytes TStringA consumes decide where the two state bytes begin.
 */
using System;
using System.IO;
using Brimeto.Types.Devices;
using Brimeto.Types;
namespace Brimeto.Core.CommonTypes
{
    [Data]
    class TransitionError : DeviceValueType
    {
        TStringA errorInfo;
        TU8 fromState;
        TU8 toState;
        public const UInt16 TypeId = 67;
        public TransitionError() 
        {
			// Empty wrappers keep every field usable before any parse or assignment.
			errorInfo = new TStringA();
            fromState = new TU8();
            toState = new TU8();
        }
        public TransitionError(TStringA errorInfo, TU8 fromState, TU8 toState)
        {
            this.errorInfo = errorInfo;
            this.fromState = fromState;
            this.toState = toState;
        }
        public TStringA ErrorInfo
        {
            get{return errorInfo;}
            set {errorInfo = value;}
        }
        public TU8 FromState
        {
            get{return fromState;}
            set {fromState = value;}
        }
        public TU8 ToState
        {
            get{return toState;}
            set {toState = value;}
        }
        public override UInt16 Type_Id
        {
            get { return TypeId; }
        }

        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // Field comparison runs only for exactly this type; any other type goes to the base
            // comparison.
            if (obj.GetType() != typeof(TransitionError))
                return base.Equals(obj);

            TransitionError t = (TransitionError)obj;
            // Fields are checked in order and the first mismatch returns false at once.
            if (!errorInfo.Equals(t.errorInfo))
                return false;
            if (!fromState.Equals(t.fromState))
                return false;
            if (!toState.Equals(t.toState))
                return false;
            return true;
        }
        public static bool operator ==(TransitionError a, TransitionError b)
        {
            // Either operand null yields true only when both are null.
            if ((object)a == null || (object)b == null)
                return Object.Equals(a, b);

            return a.Equals(b);
        }
        public static bool operator !=(TransitionError a, TransitionError b)
        {
            return !(a == b);
        }
        public override void ToBinaryStream(BinaryWriter writer)
        {
			try
			{

				errorInfo.ToBinaryStream(writer);

				fromState.ToBinaryStream(writer);

				toState.ToBinaryStream(writer);

			}
			catch (Exception)
			{
				throw;
			}
        }
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                Globals.UnPack(reader, out errorInfo);

                Globals.UnPack(reader, out fromState);

                Globals.UnPack(reader, out toState);

                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // Records the failure before rethrowing, so callers can inspect Parsed after
                // catching.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }        
    }
}

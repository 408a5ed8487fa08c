using System;
using System.IO;
using Brimeto.Core.CommonTypes;
using Brimeto.Core.Logging;
using Brimeto.Core.Supervisor;
using Brimeto.Core.CalrivoDeviceSpecificClasses;
using Brimeto.Core.Variables;
using Brimeto.Core.XNP;
using Brimeto.Services;
using Brimeto.Types;
using Brimeto.Types.Api;
using Brimeto.Types.Devices;
using Brimeto.Types.DTM_Interfaces;
using Globals = Brimeto.Types.Globals;


namespace Brimeto.Core.Variables
{
    //    <summary> Description of TestVar3 </summary>
    [Types.Variable]
    internal class TestVar3
    : VariableType
    {
        //        <summary> Variable ID </summary>
        public const ushort VariableId = 6403;

        /// <summary>
        /// The twelve fields are written and read in this declaration order, one per basic type, so
        /// the wire layout follows this sequence.
        /// </summary>
        private TU8       bj; // j
        private TU16      bk; // k
        private TU32      bl; // l
        private TS8       bm; // m
        private TS16      bn; // n
        private TS32      bo; // o
        private TD32      bp; // p
        private TD64      bq; // q
        private TBlob     br; // r
        private TBool     bs; // s
        private TStringA  bt; // t
        private TSyncTime bu; // u

        /// <summary>
        /// Defaults give every field a non-null value so serializing a freshly built instance does
        /// not hit a null field.
        /// </summary>
        public TestVar3()
        {
            bj = new TU8(8);
            bk = new TU16(16);
            bl = new TU32(32);
            bm = new TS8();
            bn = new TS16(6);
            bo = new TS32(2);
            bp = new TD32(3232);
            bq = new TD64(6464);
            br = new TBlob();
            bs = new TBool(true);
            bt = new TStringA("NaN");
            bu = new TSyncTime();
        }

        /// <summary>
        /// The arguments are stored as given; passing null for any of them makes ToBinaryStream and
        /// Equals throw later.
        /// </summary>
        public TestVar3(TU8 valU8, TU16 valU16, TU32 valU32, TS8 valS8,  TS16 valS16,      TS32 valS32,
                        TD32 valD32, TD64 valD64, TBlob valBlob, TBool valBool, TStringA valString,
                        TSyncTime valSyncTime)
        {
            bj = valU8;
            bk = valU16;
            bl = valU32;
            bm = valS8;
            bn = valS16;
            bo = valS32;
            bp = valD32;
            bq = valD64;
            br = valBlob;
            bs = valBool;
            bt = valString;
            bu = valSyncTime;
        }


        public TU8 ValU8
        {
            get
            {
                return bj;
            }
            set
            {
                bj = value;
            }
        }

        public TU16 ValU16
        {
            get
            {
                return bk;
            }
            set
            {
                bk = value;
            }
        }

        public TU32 ValU32
        {
            get
            {
                return bl;
            }
            set
            {
                bl = value;
            }
        }

        public TS8 ValS8
        {
            get
            {
                return bm;
            }
            set
            {
                bm = value;
            }
        }

        public TS16 ValS16
        {
            get
            {
                return bn;
            }
            set
            {
                bn = value;
            }
        }

        public TS32 ValS32
        {
            get
            {
                return bo;
            }
            set
            {
                bo = value;
            }
        }

        public TD32 ValD32
        {
            get
            {
                return bp;
            }
            set
            {
                bp = value;
            }
        }

        public TD64 ValD64
        {
            get
            {
                return bq;
            }
            set
            {
                bq = value;
            }
        }

        public TBlob ValBlob
        {
            get
            {
                return br;
            }
            set
            {
                br = value;
            }
        }

        public TBool ValBool
        {
            get
            {
                return bs;
            }
            set
            {
                bs = value;
            }
        }

        public TStringA ValString
        {
            get
            {
                return bt;
            }
            set
            {
                bt = value;
            }
        }

        public TSyncTime ValSyncTime
        {
            get
            {
                return bu;
            }
            set
            {
                bu = value;
            }
        }

        /// <summary>
        /// This returns the same number as the VariableId constant; change both together or lookups
        /// by constant and by instance disagree.
        /// </summary>
        public override ushort Variable_Id
        {
            get
            {
                return 6403;
            }
        }

        public override ushort Category
        {
            get
            {
                return 32;
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 25;
            }
        }

        /// <summary>
        /// A constant hash keeps hashing consistent with the field-by-field Equals, at the cost of
        /// every instance landing in the same bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Only an object of exactly this type is compared field by field; a derived type falls
        /// through to the base comparison.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (obj.GetType() == typeof (TestVar3))
            {
                var a = (TestVar3) obj;
                if (
                    !(bj.Equals(a.bj) && bk.Equals(a.bk) && bl.Equals(a.bl) && bm.Equals(a.bm) && bn.Equals(a.bn) &&
                      bo.Equals(a.bo) && bp.Equals(a.bp) && bq.Equals(a.bq) && br.Equals(a.br) && bs.Equals(a.bs) &&
                      bt.Equals(a.bt) && bu.Equals(a.bu))
                    )
                {
                    return false;
                }
                return true;
            }
            return base.Equals(obj);
        }

        /// <summary>
        /// The casts to object avoid calling this operator recursively; two nulls are equal, one
        /// null is not.
        /// </summary>
        public static bool operator ==(TestVar3 a, TestVar3 b)
        {
            if (((object) a == null) || ((object) b == null))
            {
                return (object) a == (object) b;
            }
            return a.Equals(b);
        }

        public static bool operator !=(TestVar3 a, TestVar3 b)
        {
            return !(a == b);
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The write order must match the UnPack order in ParseBinaryStream, or a round
                // trip puts values into the wrong fields.
                bj.ToBinaryStream(writer);
                bk.ToBinaryStream(writer);
                bl.ToBinaryStream(writer);
                bm.ToBinaryStream(writer);
                bn.ToBinaryStream(writer);
                bo.ToBinaryStream(writer);
                bp.ToBinaryStream(writer);
                bq.ToBinaryStream(writer);
                br.ToBinaryStream(writer);
                bs.ToBinaryStream(writer);
                bt.ToBinaryStream(writer);
                bu.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Each UnPack consumes exactly its own field, so the reader must be positioned at
                // the start of this variable; count is not consulted.
                Globals.UnPack(reader, out bj);
                Globals.UnPack(reader, out bk);
                Globals.UnPack(reader, out bl);
                Globals.UnPack(reader, out bm);
                Globals.UnPack(reader, out bn);
                Globals.UnPack(reader, out bo);
                Globals.UnPack(reader, out bp);
                Globals.UnPack(reader, out bq);
                Globals.UnPack(reader, out br);
                Globals.UnPack(reader, out bs);
                Globals.UnPack(reader, out bt);
                Globals.UnPack(reader, out bu);
                // Parsed is set to Complete only after all twelve fields are read; a failure
                // partway leaves earlier fields overwritten and marks Failed before rethrowing.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}

/*
 * Holds six TD64 limit values and fills them from the device reply to command 46 on interface 14.
 * The constructors start the six fields as new TD64 values or as supplied ones, and the properties
 * read and replace them directly. ParseBinaryStream overwrites all six from the reader in a fixed
 * order. The base Parsed flag then records whether that parse finished or threw.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
    [Response]
    internal class GetInstrumentLimitsV2Response2 : DeviceResponse<GetInstrumentLimitsV2Response2>
    {
        /// <summary>
        /// The six limits are unpacked one after another, first to sixth, so each field's position
        /// here matches its position in the reply payload.
        /// </summary>
        private TD64 firstLimit;
        private TD64 secondLimit;
        private TD64 thirdLimit;
        private TD64 fourthLimit;
        private TD64 fifthLimit;
        private TD64 sixthLimit;
        /// <summary>
        /// Func_Id returns the literal 46 rather than this constant, so both must be edited
        /// together to keep them equal.
        /// </summary>
        public const byte CommandCode = 46;

        /// <summary>
        /// Each limit gets its own new TD64, so no two fields share an instance before a parse
        /// replaces them.
        /// </summary>
        public GetInstrumentLimitsV2Response2()
        {
            this.firstLimit = new TD64();
            this.secondLimit = new TD64();
            this.thirdLimit = new TD64();
            this.fourthLimit = new TD64();
            this.fifthLimit = new TD64();
            this.sixthLimit = new TD64();
        }

        /// <summary>
        /// Stores the six arguments as passed, in positional order first to sixth, with no range or
        /// consistency checks between them.
        /// </summary>
        public GetInstrumentLimitsV2Response2(TD64 firstLimit, TD64 secondLimit, TD64 thirdLimit, TD64 fourthLimit, TD64 fifthLimit, TD64 sixthLimit)
        {
            this.firstLimit = firstLimit;
            this.secondLimit = secondLimit;
            this.thirdLimit = thirdLimit;
            this.fourthLimit = fourthLimit;
            this.fifthLimit = fifthLimit;
            this.sixthLimit = sixthLimit;
        }

        public TD64 FirstLimit
        {
            get
            {
                return this.firstLimit;
            }

            set
            {
                this.firstLimit = value;
            }
        }

        public TD64 SecondLimit
        {
            get
            {
                return this.secondLimit;
            }

            set
            {
                this.secondLimit = value;
            }
        }

        public TD64 ThirdLimit
        {
            get
            {
                return this.thirdLimit;
            }

            set
            {
                this.thirdLimit = value;
            }
        }

        public TD64 FourthLimit
        {
            get
            {
                return this.fourthLimit;
            }

            set
            {
                this.fourthLimit = value;
            }
        }

        public TD64 FifthLimit
        {
            get
            {
                return this.fifthLimit;
            }

            set
            {
                this.fifthLimit = value;
            }
        }

        public TD64 SixthLimit
        {
            get
            {
                return this.sixthLimit;
            }

            set
            {
                this.sixthLimit = value;
            }
        }

        /// <summary>
        /// The DefaultValue attribute agrees with the getter, which is fixed to false for this
        /// command.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        public override byte Func_Id
        {
            get
            {
                return 46;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "GetInstrumentLimitsV2";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 14;
            }
        }

        /// <summary>
        /// Returns zero on every call, the same value every command class here reports.
        /// </summary>
        public override TU16 DefaultTimeOut
        {
            get
            {
                return (TU16)0;
            }
        }

        /// <summary>
        /// Reads six TD64 values in sequence from the reader's current position; reordering these
        /// calls would shift every limit into the wrong property.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack<TD64>(reader, out this.firstLimit);
                Globals.UnPack<TD64>(reader, out this.secondLimit);
                Globals.UnPack<TD64>(reader, out this.thirdLimit);
                Globals.UnPack<TD64>(reader, out this.fourthLimit);
                Globals.UnPack<TD64>(reader, out this.fifthLimit);
                Globals.UnPack<TD64>(reader, out this.sixthLimit);
                // Reached only after all six unpacks return, so Complete means every limit was
                // read from this reply.
                base.Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // Failed is stored before the exception is rethrown unchanged; limits unpacked
                // before the failing call already hold their new values, so the object can be left
                // partly updated.
                base.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}

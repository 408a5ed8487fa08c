/*
 * Describes the SearchComplete event, id 15 on interface 14, whose only payload is a SearchStatus,
 * and converts it to and from a binary stream. Both directions go through the CalrivoSerializeRoot
 * enum helpers, and the parser records its outcome in the base Parsed status.
 */
namespace App.Variables
{
    using System;

    [Brimeto.Types.DeviceEventAttribute]
    internal class SearchCompleteEvent : Brimeto.Types.Devices.DeviceEventFromServer<SearchCompleteEvent>
    {
        private SearchStatus status;
        /// <summary>
        /// Kept equal to the 15 that Func_Id returns.
        /// </summary>
        public const byte EventId = 15;

        public SearchCompleteEvent()
        {
            // default(SearchStatus) is the zero value of the enum, whether or not a named member
            // has that value.
            this.status = default(SearchStatus);
        }

        public SearchCompleteEvent(SearchStatus status)
        {
            this.status = status;
        }

        public SearchStatus Status
        {
            get
            {
                return this.status;
            }

            set
            {
                this.status = value;
            }
        }

        public override byte Func_Id
        {
            get
            {
                return 15;
            }
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "SearchComplete";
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
        /// Writes only the status, through the helper whose ReadEnum counterpart ParseBinaryStream
        /// uses.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum<SearchStatus>(this.status, writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The status is read and cast back to SearchStatus. Parsed becomes Parsed only if that
        /// succeeds; otherwise it becomes ParseError and the exception is rethrown to the caller.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                this.status = (SearchStatus)Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<SearchStatus>(reader);
                base.Parsed = Brimeto.Types.ParsedStatus.Parsed;
            }
            catch (System.Exception)
            {
                base.Parsed = Brimeto.Types.ParsedStatus.ParseError;
                throw;
            }
        }
    }
}

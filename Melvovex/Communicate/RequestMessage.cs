using System;

namespace Melvovex.Communicate
{
    /// <summary>
    /// Request message.
    /// </summary>
    [Serializable]
    public sealed class RequestMessage: IMessage
    {
        /// <summary>
        /// Request code.
        /// </summary>
        public long Code { get; private set; }
        /// <summary>
        /// Send data.
        /// </summary>
        public object Data { get; private set; }
        
        /// <summary>
        /// Constructor.
        /// </summary>
        public RequestMessage(long code) : this(code, null)
        {}
    
        internal string _requestedBy = string.Empty;
    
        /// <summary>
        /// Constructor.
        /// </summary>
        public RequestMessage(long code, object data)
        {
            Code = code;
            Data = data;
        }

        /// <summary>
        /// Get data casted as T.
        /// </summary>
        public T GetDataAs<T>()
        {
            // Null or mismatched Data returns default(T) instead of throwing, so for value types a
            // missing value and a stored zero look alike.
            if (Data != null && Data is T)
            {
                return (T) Data;
            }

            return default(T);
        }

        /// <summary>
        /// Print all infomation.
        /// </summary>
        public string Print()
        {
            // Code is printed as hex padded to eight digits, e.g. 255 gives 0x000000FF.
            var str = $"[REQ] code=[0x{Code:X8}]";
            if (Data != null)
            {
                return $"{str},data=[{Data}]";
            }

            return $"{str}";
        }
    }
}

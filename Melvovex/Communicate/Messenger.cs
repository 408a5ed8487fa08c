using System.Collections.Concurrent;

namespace Melvovex.Communicate
{
    /// <summary>
    /// Handler for an event message; it returns nothing.
    /// </summary>
    public delegate void PopEventMessageEventHandler(EventMessage eveMessage);

    /// <summary>
    /// Handler for a request message; it must return the response.
    /// </summary>
    public delegate ResponseMessage PopRequestMessageEventHandler(RequestMessage reqMessage);
    /// <summary>
    /// message interface
    /// </summary>
    public interface IMessage
    {
        long Code { get; }

        object Data { get; }

        /// <summary>
        /// get data as ...
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        T GetDataAs<T>();


        /// <summary>
        /// debug print
        /// </summary>
        string Print();
    }
}

// Stand-in for RWCXWrapper.Wrapper of the outside point-cloud file writer: the disposable base of
// its writers. Only the members the SX-series driver calls are here.
using System;

namespace RWCXWrapper
{
    /// <summary>
    /// Disposable base of a writer; disposing releases what the writer holds.
    /// </summary>
    public abstract class Wrapper : IDisposable
    {
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected abstract void Dispose(bool disposing);
    }
}

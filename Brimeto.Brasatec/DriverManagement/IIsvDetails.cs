/*
 * Read-only contract exposing two strings, IsvName and ApplicationId, with no setters.
 */
using System;

namespace Brimeto.Brasatec.DriverManagement
{
    public interface IIsvDetails
    {
        string IsvName { get; }

        string ApplicationId { get; }
    }
}

/*
 * Describes a disposable client of a COM server, exposing its class GUID, ProgId, connection
 * state, resource identifier and server object.
 */
using System;
using System.Runtime.InteropServices;

namespace CommonServices.InteropServices
{
    public interface IComServerClient :IDisposable
    {
        System.Guid Clsid { get; }
        bool Connected { get; }
        COMResourceIdentifier Identifier { get; set; }
        string ProgId { get; }
        object Server { get; }
    }
}

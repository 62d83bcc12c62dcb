using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

// A managed connection-point container with one connection point, which keeps the advised sinks by cookie.
public sealed class ConnectionPointContainer : IConnectionPointContainer, IConnectionPoint
{
    public Guid Iid;
    public readonly Dictionary<int, object> Sinks = new Dictionary<int, object>();
    int lastCookie;

    // Creates the provider that an events interface names, as the runtime does for a COM object.
    public object Provider(Type eventInterface) =>
        Activator.CreateInstance(eventInterface.GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider, this);

    public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
    {
        Iid = riid;
        ppCP = this;
    }

    public void Advise(object pUnkSink, out int pdwCookie) => Sinks.Add(pdwCookie = ++lastCookie, pUnkSink);
    public void Unadvise(int dwCookie) => Sinks.Remove(dwCookie);
    public void GetConnectionInterface(out Guid pIID) => pIID = Iid;
    public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) => ppCPC = this;
    public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotSupportedException();
    public void EnumConnections(out IEnumConnections ppEnum) => throw new NotSupportedException();
}

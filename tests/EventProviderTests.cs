/*
 * Checks the COM event providers against ConnectionPointContainer. Provider builds the provider
 * that an events interface names; adding a handler makes it find the connection point, which
 * records the sink interface's IID, and advise a sink. Each test then calls the sinks' methods as
 * a COM source would. The handlers record what reached them, so the tests can check that a removal
 * unadvises only the matching sink and that Dispose unadvises the rest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using LansaTo;
using Xunit;

public class EventProviderTests
{
    // The sink's call reaches a handler that records the event's name.
    static Delegate Recorder(Type handlerType, List<string> calls, string name) =>
        Delegate.CreateDelegate(handlerType, new Recorded { Calls = calls, Name = name }, typeof(Recorded).GetMethod(nameof(Recorded.Call)));

    /// <summary>
    /// Holds the shared list and the event's name, so each handler adds its own name. Call takes no
    /// parameters, so it fits only parameterless handler types.
    /// </summary>
    class Recorded
    {
        public List<string> Calls;
        public string Name;
        public void Call() => Calls.Add(Name);
    }

    /// <summary>
    /// Yields one theory case for each interface in the assembly of _IFingerprintAuthEvents_Event
    /// whose name ends in Events_Event.
    /// </summary>
    public static IEnumerable<object[]> LansaToEvents() =>
        typeof(_IFingerprintAuthEvents_Event).Assembly.GetTypes()
            .Where(type => type.IsInterface && type.Name.EndsWith("Events_Event"))
            .Select(type => new object[] { type });

    [Theory]
    [MemberData(nameof(LansaToEvents))]
    public void EachEventReachesItsHandlerThroughItsOwnSink(Type eventInterface)
    {
        var container = new ConnectionPointContainer();
        object provider = container.Provider(eventInterface);
        var calls = new List<string>();
        EventInfo[] events = eventInterface.GetEvents();
        foreach (EventInfo e in events)
            e.AddEventHandler(provider, Recorder(e.EventHandlerType, calls, e.Name));

        Type sinkInterface = eventInterface.GetCustomAttribute<System.Runtime.InteropServices.ComEventInterfaceAttribute>().SourceInterface;
        Assert.Equal(sinkInterface.GUID, container.Iid);
        // The provider advises one sink for each event that got a handler.
        Assert.Equal(events.Length, container.Sinks.Count);
        foreach (object sink in container.Sinks.Values)
            foreach (MethodInfo method in sinkInterface.GetMethods())
                method.Invoke(sink, null);
        // The names are compared sorted, since the dictionary gives the sinks in no set order.
        Assert.Equal(events.Select(e => e.Name).OrderBy(name => name), calls.OrderBy(name => name));
    }

    [Fact]
    public void RemovingOneOfTwoHandlersUnadvisesOnlyItsSink()
    {
        var container = new ConnectionPointContainer();
        var provider = (_IFingerprintAuthEvents_Event)container.Provider(typeof(_IFingerprintAuthEvents_Event));
        var calls = new List<string>();
        _IFingerprintAuthEvents_AuthenticationFailedEventHandler failed = () => calls.Add("failed");
        _IFingerprintAuthEvents_AuthenticationSucceededEventHandler succeeded = () => calls.Add("succeeded");
        provider.AuthenticationFailed += failed;
        provider.AuthenticationSucceeded += succeeded;

        provider.AuthenticationFailed -= failed;
        // Removing the handler a second time changes nothing and throws nothing.
        provider.AuthenticationFailed -= failed;
        // Only the succeeded handler's sink is left, so Single holds.
        var sink = (_IFingerprintAuthEvents)container.Sinks.Values.Single();
        sink.AuthenticationFailed();
        sink.AuthenticationSucceeded();
        Assert.Equal(new[] { "succeeded" }, calls);

        ((IDisposable)provider).Dispose();
        // Dispose unadvises the sink whose handler was never removed.
        Assert.Empty(container.Sinks);
    }

    [Theory]
    [InlineData(typeof(DPTokensSpareKeyLib._ISpareKeyProviderNotify_Event))]
    [InlineData(typeof(RalraVia._IPasswordProviderNotify_Event))]
    public void PropertyChangesReachEachRegistrationUntilRemovedOrDisposed(Type eventInterface)
    {
        var container = new ConnectionPointContainer();
        object provider = container.Provider(eventInterface);
        EventInfo e = eventInterface.GetEvent("OnPropertyChanged");
        var first = new List<int>();
        var second = new List<int>();
        // The handler is bound to List<int>.Add, so each call appends the int the sink passes;
        // adding it twice registers it twice.
        Delegate handler = Delegate.CreateDelegate(e.EventHandlerType, first, "Add");
        e.AddEventHandler(provider, handler);
        e.AddEventHandler(provider, handler);
        e.AddEventHandler(provider, Delegate.CreateDelegate(e.EventHandlerType, second, "Add"));
        Type sinkInterface = eventInterface.GetCustomAttribute<System.Runtime.InteropServices.ComEventInterfaceAttribute>().SourceInterface;
        Assert.Equal(sinkInterface.GUID, container.Iid);

        e.RemoveEventHandler(provider, handler);
        // Removing the doubled handler once leaves one of its two registrations, so two sinks
        // remain and first still receives the value once.
        Assert.Equal(2, container.Sinks.Count);
        foreach (object sink in container.Sinks.Values)
            sinkInterface.GetMethod("OnPropertyChanged").Invoke(sink, new object[] { 7 });
        Assert.Equal(new[] { 7 }, first);
        Assert.Equal(new[] { 7 }, second);

        ((IDisposable)provider).Dispose();
        Assert.Empty(container.Sinks);
    }
}

/*
 * Tests ManagedObjectTable, which registers local objects under ObjectReference values and
 * dispatches calls to them that are described by MethodReference and ParameterCarrier values.
 * Single-table tests call the table's LocalInvocation, either directly or through a
 * WireInvocation, with a RecordingInvocation as the peer that receives outgoing calls such as
 * raised events. Two-table tests cross-connect a server table and a client table, so that a proxy
 * from GetOrAddRemoteObject calls the server's Calculator and events come back to the proxy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Cynorix.ClrExtension.Common.Exceptions;
using Cynorix.ClrExtension.Common.Messages;
using Cynorix.ClrExtension.Common.ObjectManagement;
using Cynorix.ClrExtension.Common.ObjectManagement.Interfaces;
using Fdt;
using Xunit;

namespace Cynorix.Tests
{
    public class ManagedObjectTableTests
    {
        private static readonly string CalculatorInterface = typeof(ICalculator).AssemblyQualifiedName;

        [Fact]
        public void EventsOfALocalObjectReachThePeerThroughTheEnvelopeFormat()
        {
            var peer = new RecordingInvocation();
            var wire = new WireInvocation();
            using (var table = new ManagedObjectTable(peer))
            {
                // Calls made on the wire reach the table's own LocalInvocation, and the table's
                // outgoing calls go to peer.
                wire.Target = table.LocalInvocation;
                var calculator = new Calculator();
                var reference = table.AddLocalObject<ICalculator>(calculator);

                // The reserved method name #ConnectRemoteEvents hooks the table to the object's
                // events, so the setter below produces exactly one outgoing call.
                wire.InvokeMethod(reference, new MethodReference(MethodType.Method, "#ConnectRemoteEvents"), null);
                calculator.Name = "valve";

                var raised = peer.Calls.Single();
                Assert.Equal(MethodType.EventRaised, raised.Item2.MethodType);
                Assert.Equal("NameChanged", raised.Item2.Name);
                // The raised event carries the sender as an object reference equal to the
                // registered one, followed by the new name.
                Assert.Equal(reference, raised.Item3[0].ResolveObjectReference());
                Assert.Equal("valve", ParameterCarrier.Resolve(raised.Item3[1]));
            }
        }

        [WpfFact]
        public void MethodAndPropertyCallsReachALocalObjectThroughTheEnvelopeFormat()
        {
            var wire = new WireInvocation();
            using (var table = new ManagedObjectTable(new RecordingInvocation()))
            {
                wire.Target = table.LocalInvocation;
                var reference = table.AddLocalObject<ICalculator>(new Calculator());

                // Method calls list their parameter types as assembly-qualified names.
                var add = new MethodReference(MethodType.Method, "Add") { ParameterTypes = new List<string> { typeof(int).AssemblyQualifiedName, typeof(int).AssemblyQualifiedName } };
                var sum = wire.InvokeMethod(reference, add, new[] { ParameterCarrier.Create(2), ParameterCarrier.Create(3) });
                // The out parameter is declared with the by-ref int type and sent as a null
                // carrier; its value comes back in OutParameters, and 7 / 2 gives 3.
                var divide = new MethodReference(MethodType.Method, "Divide") { ParameterTypes = new List<string> { typeof(int).AssemblyQualifiedName, typeof(int).AssemblyQualifiedName, typeof(int).MakeByRefType().AssemblyQualifiedName } };
                var quotient = wire.InvokeMethod(reference, divide, new[] { ParameterCarrier.Create(7), ParameterCarrier.Create(2), null });
                wire.InvokeMethod(reference, new MethodReference(MethodType.PropertySet, "Name"), new[] { ParameterCarrier.Create("pump") });
                // Property access uses PropertySet with the value as its only carrier, and
                // PropertyGet with no carriers.
                var name = wire.InvokeMethod(reference, new MethodReference(MethodType.PropertyGet, "Name"), null);

                Assert.Equal(5, ParameterCarrier.Resolve(sum.ReturnValue));
                Assert.Equal(3, ParameterCarrier.Resolve(quotient.OutParameters.Single()));
                Assert.Equal("pump", ParameterCarrier.Resolve(name.ReturnValue));
            }
        }

        [Fact]
        public void ACallOnAnUnknownTargetFailsButADisconnectIsDone()
        {
            using (var table = new ManagedObjectTable(new RecordingInvocation()))
            {
                var unknown = new ObjectReference(typeof(ICalculator));

                // For an unregistered reference, method calls and disposal throw
                // RemoteCallException, while an event disconnect request still returns a result.
                Assert.Throws<RemoteCallException>(() => table.LocalInvocation.InvokeMethod(unknown, new MethodReference(MethodType.Method, "Add"), null));
                Assert.NotNull(table.LocalInvocation.InvokeMethod(unknown, new MethodReference(MethodType.EventDisconnectRequest, "NameChanged"), null));
                Assert.Throws<RemoteCallException>(() => table.LocalInvocation.InvokeDispose(unknown));
            }
        }

        [Fact]
        public void AnExceptionOfTheLocalObjectComesBackAsTheResult()
        {
            using (var table = new ManagedObjectTable(new RecordingInvocation()))
            {
                var reference = table.AddLocalObject<ICalculator>(new Calculator());
                var divide = new MethodReference(MethodType.Method, "Divide") { ParameterTypes = new List<string> { typeof(int).AssemblyQualifiedName, typeof(int).AssemblyQualifiedName, typeof(int).MakeByRefType().AssemblyQualifiedName } };

                // The result is wrapped in a response and passed through Wire.Send before its
                // Exception is turned back into an exception. This checks that the
                // DivideByZeroException survives that format.
                var result = Wire.Send(new InvokeMethodResponse { InvokeResult = table.LocalInvocation.InvokeMethod(reference, divide, new[] { ParameterCarrier.Create(1), ParameterCarrier.Create(0), null }) }).InvokeResult;

                Assert.IsType<DivideByZeroException>(result.Exception.ToException());
            }
        }

        [WpfFact]
        public void AProxyCallsTheObjectOfTheOtherTableAndReceivesItsEvents()
        {
            var toServer = new WireInvocation();
            var toClient = new WireInvocation();
            using (var server = new ManagedObjectTable(toClient))
            using (var client = new ManagedObjectTable(toServer))
            {
                // Each table's outgoing invocation targets the other table's LocalInvocation, so
                // the server and client call each other.
                toServer.Target = server.LocalInvocation;
                toClient.Target = client.LocalInvocation;
                var calculator = new Calculator();
                // The server registers the calculator, and the client turns the returned reference
                // into an ICalculator proxy.
                var proxy = (ICalculator)client.GetOrAddRemoteObject(server.AddLocalObject<ICalculator>(calculator));

                int quotient;
                // Through the out parameter, 9 / 2 comes back as 4.
                proxy.Divide(9, 2, out quotient);
                object sender = null;
                proxy.NameChanged += (s, newName) => sender = s;
                proxy.Name = "pump";

                Assert.Equal(5, proxy.Add(2, 3));
                Assert.Equal(4, quotient);
                Assert.Equal("pump", calculator.Name);
                // The sender the handler sees is the client's proxy, not the server's Calculator.
                Assert.Same(proxy, sender);
                Assert.Throws<DivideByZeroException>(() => proxy.Divide(1, 0, out quotient));
                // BeginCount followed at once by EndCount returns the count target, 7.
                Assert.Equal(7, proxy.EndCount(proxy.BeginCount(7, (info, state) => { }, ar => { }, null)));
            }
        }

        [Fact]
        public void AnAsynchronousCallReportsProgressAndCompletesOnTheCallingSide()
        {
            var toServer = new WireInvocation();
            var toClient = new WireInvocation();
            using (var server = new ManagedObjectTable(toClient))
            using (var client = new ManagedObjectTable(toServer))
            {
                toServer.Target = server.LocalInvocation;
                toClient.Target = client.LocalInvocation;
                var proxy = (ICalculator)client.GetOrAddRemoteObject(server.AddLocalObject<ICalculator>(new Calculator()));
                var completed = new ManualResetEvent(false);
                var progress = new List<int>();

                // The progress callback records 50 once, and the completion callback sets
                // completed. The AsyncState passed in comes back on the client's IAsyncResult.
                var asyncResult = proxy.BeginCount(7, (info, state) => progress.Add(info.PercentComplete), ar => completed.Set(), "state");

                Assert.True(completed.WaitOne(5000));
                Assert.True(asyncResult.IsCompleted);
                Assert.Equal("state", asyncResult.AsyncState);
                Assert.Equal(new[] { 50 }, progress);
            }
        }

        /// <summary>
        /// Peer invocation that records each InvokeMethod call as its target, its method and a list
        /// copy of the carriers (null when none were given), then returns an empty InvokeResult.
        /// Disposal and release do nothing.
        /// </summary>
        private class RecordingInvocation : IGenericInvocation
        {
            public List<Tuple<ObjectReference, MethodReference, List<ParameterCarrier>>> Calls { get; } = new List<Tuple<ObjectReference, MethodReference, List<ParameterCarrier>>>();

            public void InvokeDispose(ObjectReference target)
            {
            }

            public void Release(ObjectReference target, int referenceCount)
            {
            }

            public InvokeResult InvokeMethod(ObjectReference target, MethodReference method, IEnumerable<ParameterCarrier> parameterCarriers)
            {
                Calls.Add(Tuple.Create(target, method, parameterCarriers?.ToList()));
                return new InvokeResult();
            }
        }
    }
}

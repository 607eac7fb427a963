/*
 * Tests for the event plumbing between the component and .NET handlers. EventSource plays the
 * component: it serves itself as the connection point and records each sink the provider advises,
 * so a test can count the sinks and call them directly. The first test drives the provider through
 * its interface events and checks delivery, removal and disposal. The second raises events through
 * the multicaster into the wrapper and checks the values and sender each handler receives.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using AxSelbezaG3wfLib;
using SelbezaG3wfLib;
using Xunit;

namespace Selbeza.Tests
{
    public class LibraryTests
    {
        /// <summary>
        /// The component's side of the events: one connection point for _DSelbezaG3wfEvents that
        /// keeps the advised sinks by cookie and calls them all.
        /// </summary>
        private class EventSource : IConnectionPointContainer, IConnectionPoint
        {
            /// <summary>
            /// Maps cookie to advised sink. Tests read Count to see how many sinks the provider
            /// still holds.
            /// </summary>
            public readonly Dictionary<int, _DSelbezaG3wfEvents> Sinks = new Dictionary<int, _DSelbezaG3wfEvents>();
            private int lastCookie;

            public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
            {
                // Only the events interface gets a connection point; any other riid yields null.
                ppCP = riid == typeof(_DSelbezaG3wfEvents).GUID ? this : null;
            }

            public void Advise(object pUnkSink, out int pdwCookie)
            {
                // Cookies start at 1 and rise by one per Advise, so each sink gets a distinct key.
                // A sink that does not implement _DSelbezaG3wfEvents makes the cast throw.
                pdwCookie = ++lastCookie;
                Sinks.Add(pdwCookie, (_DSelbezaG3wfEvents)pUnkSink);
            }

            public void Unadvise(int dwCookie)
            {
                Sinks.Remove(dwCookie);
            }

            public void Progress(int written, int bps, int size)
            {
                // Iterates over a copy, so a sink that unadvises while being called does not break
                // enumeration of Sinks.
                foreach (_DSelbezaG3wfEvents sink in new List<_DSelbezaG3wfEvents>(Sinks.Values))
                {
                    sink.DownloadProgress(written, bps, size);
                }
            }

            /// <summary>
            /// Left unsupported, so any call to these members fails the test.
            /// </summary>
            public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotSupportedException(); }
            public void GetConnectionInterface(out Guid pIID) { throw new NotSupportedException(); }
            public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { throw new NotSupportedException(); }
            public void EnumConnections(out IEnumConnections ppEnum) { throw new NotSupportedException(); }
        }

        [Fact]
        public void EventProviderConnectsHandlersAndDisposeDisconnectsThemAll()
        {
            EventSource source = new EventSource();
            _DSelbezaG3wfEvents_EventProvider provider = new _DSelbezaG3wfEvents_EventProvider(source);
            _DSelbezaG3wfEvents_Event events = provider;
            List<string> seen = new List<string>();
            SelbezaG3wfLib._DSelbezaG3wfEvents_DownloadProgressEventHandler first = (w, b, s) => seen.Add("first " + w + "/" + b + "/" + s);
            SelbezaG3wfLib._DSelbezaG3wfEvents_DownloadProgressEventHandler second = (w, b, s) => seen.Add("second " + w);
            events.DownloadProgress += first;
            events.DownloadProgress += second;
            events.Test += v => seen.Add("test " + v);

            source.Progress(10, 20, 30);
            // Both progress handlers get the raw arguments, in the order they were added.
            Assert.Equal(new[] { "first 10/20/30", "second 10" }, seen);

            events.DownloadProgress -= first;
            // Removing first a second time must be harmless: second still receives the next call.
            events.DownloadProgress -= first;
            seen.Clear();
            source.Progress(1, 2, 3);
            Assert.Equal(new[] { "second 1" }, seen);
            // Sinks remain for the handlers still attached, namely second and the Test handler.
            Assert.Equal(2, source.Sinks.Count);

            // Dispose must unadvise everything left, which empties the source's table.
            provider.Dispose();
            Assert.Empty(source.Sinks);
        }

        [Fact]
        public void WrapperHandsTheControlsEventsOnAndNeedsTheControlForItsMethods()
        {
            AxSelbezaG3wf wrapper = new AxSelbezaG3wf();
            List<object> senders = new List<object>();
            List<string> seen = new List<string>();
            wrapper.DownloadProgress += (sender, e) => { senders.Add(sender); seen.Add(e.bytesWritten + "/" + e.bps + "/" + e.fileSize); };
            wrapper.DownloadComplete += (sender, e) => { senders.Add(sender); seen.Add("complete"); };
            wrapper.DownloadError += (sender, e) => { senders.Add(sender); seen.Add(e.number + " " + e.description + " " + e.source); };
            wrapper.Test += (sender, e) => { senders.Add(sender); seen.Add(e.val); };

            AxSelbezaG3wfEventMulticaster control = new AxSelbezaG3wfEventMulticaster(wrapper);
            control.DownloadProgress(5, 6, 7);
            control.DownloadComplete();
            control.DownloadError(-3, "disk full", "writer");
            control.Test("ping");

            // Each multicaster call reaches exactly one wrapper event, with its arguments carried
            // in the event args.
            Assert.Equal(new[] { "5/6/7", "complete", "-3 disk full writer", "ping" }, seen);
            Assert.All(senders, sender => Assert.Same(wrapper, sender));
            // With no control created, the wrapper's methods throw InvalidActiveXStateException.
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => wrapper.DownLoadFile(1, "http://localhost/a", "a"));
        }
    }
}

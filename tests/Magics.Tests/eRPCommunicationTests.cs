/*
 * Tests the managed side of the eRP communication. The callback object tied to a native parent
 * pointer traces each IServiceCallback call with the parent's address and the call's arguments,
 * while the plain communication answers GetClientInfo but traces nothing. Further tests check that
 * the connection trace listener echoes trace output to the console, and that auto_handle disposes
 * its held object only when reset to a different one. Disposals are counted from trace text
 * gathered by TraceCapture.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Diagnostics;
using Nordeno.eRP.Magics.Communication;
using Nordeno.eRP.Magics.Communication.ServiceV90;
using Xunit;

namespace Magics.Tests
{
    public unsafe class eRPCommunicationTests
    {
        private static int Disposals(TraceCapture trace)
        {
            // Counts dispose trace lines, so each disposal adds one, whichever communicator it
            // comes from.
            return Regex.Matches(trace.Text, "eRP communicator: disposed").Count;
        }

        [Fact]
        public void ImplCommunication_ForwardsEachCallbackWithItsParent()
        {
            // Only the address of this block appears in the trace, so its contents are never
            // initialised. It is freed at the end of the test.
            var parent = (Streamics.eRPCommunicator.Impl*)Marshal.AllocHGlobal(40);
            var part = new Guid("0f8fad5b-d9cb-469f-a165-70867728950e");
            using (var trace = new TraceCapture())
            {
                var communication = new Streamics.eRPCommunicator.Impl.ManagedCommunication(parent);
                IServiceCallback callback = communication;

                callback.OnPartCommitted(7, "g7", "a.stl", 0x2a);
                callback.LoadParts(new List<PartInfo> { new PartInfo { File = "a.stl" }, new PartInfo { File = "b.stl" } }, PartLoadSetting.NewScene, PartMemorySetting.OnDisk);
                callback.LoadPlatform(new PlatformInfo { PlatformFile = "p.mpf" });
                callback.OnPlatformCommitted(8, 0x2b);
                callback.BringWindowToFront();
                Assert.Equal("Magics", callback.GetClientInfo());
                callback.SelectParts(new List<Guid> { part });
                callback.SelectVirtualParts(new List<Guid>());

                // The parent address in lowercase hex, written after each method name. For
                // example, an address of 0x1a2b gives " (parent 0x1a2b): ".
                var from = string.Format(" (parent 0x{0:x}): ", (long)parent);
                // SelectVirtualParts is matched together with a newline, which shows that an empty
                // list writes nothing after the separator.
                foreach (var call in new[]
                {
                    "OnPartCommitted" + from + "id 7, guid g7, path a.stl, sync object 0x2a",
                    "LoadParts" + from + "a.stl, b.stl in NewScene, OnDisk",
                    "LoadPlatform" + from + "p.mpf",
                    "OnPlatformCommitted" + from + "id 8, sync object 0x2b",
                    "BringWindowToFront" + from,
                    "GetClientInfo" + from,
                    "SelectParts" + from + part,
                    "SelectVirtualParts" + from + Environment.NewLine
                })
                {
                    Assert.Contains(call, trace.Text);
                }

                Assert.NotNull(communication.op_MemberSelection());
                // The member selection is created once, and later calls return the same object.
                Assert.Same(communication.op_MemberSelection(), communication.op_MemberSelection());
                communication.Dispose();
                // A single Dispose call produces exactly one disposal line.
                Assert.Equal(1, Disposals(trace));
            }
            Marshal.FreeHGlobal((IntPtr)parent);
        }

        [Fact]
        public void PlainCommunication_IgnoresEveryCallback()
        {
            using (var trace = new TraceCapture())
            {
                IServiceCallback callback = new Streamics.ManagedCommunication();
                callback.OnPartCommitted(1, "g", "a.stl", 1);
                callback.LoadParts(new List<PartInfo>(), PartLoadSetting.CurrentScene, PartMemorySetting.InMemory);
                callback.SelectParts(new List<Guid>());

                Assert.Equal("Magics", callback.GetClientInfo());
                // An empty trace shows that no callback, including GetClientInfo, wrote anything.
                Assert.Equal("", trace.Text);
            }
        }

        [Fact]
        public void ConnectionTraceListener_WritesWhatIsTraced()
        {
            var console = Console.Out;
            var output = new StringWriter();
            var listener = new Streamics.ConnectionTraceListener();
            // The console is redirected before the listener is added, so all traced text reaches
            // the StringWriter. The finally block restores both global settings even if tracing
            // throws.
            Console.SetOut(output);
            Trace.Listeners.Add(listener);
            try
            {
                Trace.Write("connecting ");
                Trace.WriteLine("to eRP");
            }
            finally
            {
                Trace.Listeners.Remove(listener);
                Console.SetOut(console);
            }

            // Write and WriteLine join into one line, which shows the listener adds no prefix or
            // separator of its own.
            Assert.Equal("connecting to eRP" + Environment.NewLine, output.ToString());
        }

        [Fact]
        public void AutoHandle_DisposesTheOldObjectOnlyWhenResetToANewOne()
        {
            using (var trace = new TraceCapture())
            {
                var handle = new msclr.auto_handle();
                var first = new eRPCommunicator(null, null);
                handle.reset(first);
                // Resetting to the object already held must not dispose it.
                handle.reset(first);
                Assert.Same(first, handle.get());
                Assert.Equal(0, Disposals(trace));

                var second = new eRPCommunicator(null, null);
                handle.reset(second);
                Assert.Same(second, handle.get());
                // Replacing first with second disposes first exactly once, and second stays held.
                Assert.Equal(1, Disposals(trace));
            }
        }
    }
}

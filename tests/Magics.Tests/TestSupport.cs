/*
 * Shared test helpers. TestQueues holds the queue ids defined in the print configuration used by
 * the tests and creates fresh temporary folders. TraceCapture collects System.Diagnostics trace
 * output into a string that the tests can assert on.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace Magics.Tests
{
    /// <summary>
    /// The queues of the print service stand-in in these tests (Print3d.xml); touching any of them
    /// points the stand-in at that file.
    /// </summary>
    internal static class TestQueues
    {
        public static readonly Guid Native = new Guid("7e570000-0000-4000-8000-000000000001");
        public static readonly Guid Emulated = new Guid("7e570000-0000-4000-8000-000000000002");
        public static readonly Guid NoDriver = new Guid("7e570000-0000-4000-8000-000000000003");
        public static readonly Guid UnknownDriver = new Guid("7e570000-0000-4000-8000-000000000004");
        public static readonly Guid MeshSupported = new Guid("7e570000-0000-4000-8000-000000000005");
        public static readonly Guid OtherOutput = new Guid("7e570000-0000-4000-8000-000000000007");

        static TestQueues()
        {
            // The static constructor runs before any queue id or NewFolder is first used, so the
            // configuration variable is set before the print code reads it. The file is looked up
            // in the test output folder.
            Environment.SetEnvironmentVariable(Print3d.Manager.ConfigurationVariable, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Print3d.xml"));
        }

        public static string NewFolder()
        {
            // A GUID subfolder under a shared magics-tests folder keeps tests from seeing each
            // other's files. CreateDirectory also creates the parent folder when it is missing.
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "magics-tests", Guid.NewGuid().ToString())).FullName;
        }
    }

    /// <summary>
    /// Collects what is traced while it is registered.
    /// </summary>
    internal sealed class TraceCapture : TraceListener
    {
        /// <summary>
        /// Every access takes a lock on this writer, so trace calls from other threads do not
        /// interleave with a read of Text.
        /// </summary>
        private readonly StringWriter m_text = new StringWriter();

        public TraceCapture()
        {
            // Registering in the constructor collects output from creation until Dispose.
            Trace.Listeners.Add(this);
        }

        public string Text
        {
            get { lock (m_text) return m_text.ToString(); }
        }

        public override void Write(string message)
        {
            lock (m_text) m_text.Write(message);
        }

        public override void WriteLine(string message)
        {
            lock (m_text) m_text.WriteLine(message);
        }

        protected override void Dispose(bool disposing)
        {
            // Unregistering before the base dispose stops later global trace calls from reaching
            // this listener.
            Trace.Listeners.Remove(this);
            base.Dispose(disposing);
        }
    }
}

using System.Diagnostics;

namespace o
{
    partial class ConnectionTraceListener : TraceListener
    {
        /// <summary>
        /// Adds no state; all behaviour comes from TraceListener.
        /// </summary>
        public ConnectionTraceListener()
            : base ()
        {

        }
    }
}//namespace o

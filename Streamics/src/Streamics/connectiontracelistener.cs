/*
 * Defines a TraceListener subclass whose parameterless constructor does nothing beyond calling the
 * base constructor.
 */
using System.Diagnostics;

namespace Streamics
{
    partial class ConnectionTraceListener : TraceListener
    {
        public ConnectionTraceListener()
            : base ()
        {

        }
    }
}//namespace Streamics

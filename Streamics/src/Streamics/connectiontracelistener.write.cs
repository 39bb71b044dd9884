using System;

namespace Streamics
{
    partial class ConnectionTraceListener
    {
        /// <summary>
        /// What is traced goes to the console, as it comes.
        /// </summary>
        public override void Write(string message)
        {
            Console.Write(message);
        }

        public override void WriteLine(string message)
        {
            Console.WriteLine(message);
        }
    }
}//namespace Streamics

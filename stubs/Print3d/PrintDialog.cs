// Stand-in for the print service's print dialog and job IO (Print3d), not the real service: no
// window. Show asks the open job IO hubs for the job's input in the format the queue's build
// processor (BP) wants, makes the BP's output from it and hands that back through the hubs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Print3d
{
    public sealed class JobInputRequestedEventArgs : EventArgs
    {
        public Guid FormatId { get; set; }
        public IEnumerable<string> FilePaths { get; set; }
        public bool Handled { get; set; }
    }

    public sealed class JobOutputAppliedEventArgs : EventArgs
    {
        public Guid FormatId { get; set; }
        public IEnumerable<string> FilePaths { get; set; }
        public bool Handled { get; set; }
    }

    /// <summary>
    /// A hub is open from construction to Dispose; the print dialog talks to the open ones.
    /// </summary>
    public sealed class JobIOHub : IDisposable
    {
        private static readonly List<JobIOHub> _openHubs = new List<JobIOHub>();

        public JobIOHub()
        {
            lock (_openHubs)
            {
                _openHubs.Add(this);
            }
        }

        public event EventHandler<JobInputRequestedEventArgs> InputRequested;

        public event EventHandler<JobOutputAppliedEventArgs> OutputApplied;

        public void Dispose()
        {
            lock (_openHubs)
            {
                _openHubs.Remove(this);
            }
        }

        /// <summary>
        /// Hubs are asked in the order they opened, until one handles the request.
        /// </summary>
        private static bool Raise<T>(object sender, T e, Func<JobIOHub, EventHandler<T>> handler, Func<T, bool> handled)
        {
            JobIOHub[] hubs;
            lock (_openHubs)
            {
                hubs = _openHubs.ToArray();
            }

            foreach (var hub in hubs)
            {
                handler(hub)?.Invoke(sender, e);
                if (handled(e))
                {
                    return true;
                }
            }

            return false;
        }

        internal static bool RaiseInputRequested(object sender, JobInputRequestedEventArgs e)
        {
            return Raise(sender, e, h => h.InputRequested, a => a.Handled);
        }

        internal static bool RaiseOutputApplied(object sender, JobOutputAppliedEventArgs e)
        {
            return Raise(sender, e, h => h.OutputApplied, a => a.Handled);
        }
    }

    public interface IPrintDialog
    {
        string Title { get; set; }
        string JobName { get; set; }
        string QueueId { get; set; }
        string OutputDirectory { get; set; }

        void Show();
    }

    public sealed class PrintDialog : IPrintDialog
    {
        public string Title { get; set; }
        public string JobName { get; set; }
        public string QueueId { get; set; }
        public string OutputDirectory { get; set; }

        /// <summary>
        /// A queue with no BP asks for nothing; input that nobody provides gives no output.
        /// </summary>
        public void Show()
        {
            var queueId = new Guid(QueueId);
            var manager = new Manager();
            var queue = manager.GetQueues().FirstOrDefault(q => q.Id == queueId);
            manager.Disconnect();
            if (queue == null)
            {
                throw new InvalidOperationException(string.Format("Cannot locate the queue {0}.", queueId));
            }

            var driver = queue.Driver;
            if (driver == null)
            {
                return;
            }

            var input = new JobInputRequestedEventArgs { FormatId = driver.InputFormat };
            if (!JobIOHub.RaiseInputRequested(this, input) || input.FilePaths == null)
            {
                return;
            }

            // The BP's own work: a build file that names the job and what it was built from.
            var outputPath = Path.Combine(OutputDirectory, JobName + ".build");
            using (var writer = new StreamWriter(outputPath))
            {
                writer.WriteLine("# build of {0} ({1}) on queue {2}", JobName, Title, queueId);
                foreach (var inputPath in input.FilePaths)
                {
                    writer.WriteLine("# from {0}, {1} bytes", Path.GetFileName(inputPath), new FileInfo(inputPath).Length);
                }
            }

            var output = new JobOutputAppliedEventArgs { FormatId = driver.OutputFormat, FilePaths = new[] { outputPath } };
            JobIOHub.RaiseOutputApplied(this, output);
        }
    }
}

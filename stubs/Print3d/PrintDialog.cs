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
        /// The open hubs, in the order they opened.
        /// </summary>
        internal static JobIOHub[] OpenHubs
        {
            get
            {
                lock (_openHubs)
                {
                    return _openHubs.ToArray();
                }
            }
        }

        internal void OnInputRequested(object sender, JobInputRequestedEventArgs e)
        {
            InputRequested?.Invoke(sender, e);
        }

        internal void OnOutputApplied(object sender, JobOutputAppliedEventArgs e)
        {
            OutputApplied?.Invoke(sender, e);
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
            var driver = new Manager().GetQueues().First(q => q.Id == queueId).Driver;
            if (driver == null)
            {
                return;
            }

            // Hubs are asked in the order they opened, until one handles the request.
            var input = new JobInputRequestedEventArgs { FormatId = driver.InputFormat };
            foreach (var hub in JobIOHub.OpenHubs.TakeWhile(h => !input.Handled))
            {
                hub.OnInputRequested(this, input);
            }
            if (!input.Handled)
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
            foreach (var hub in JobIOHub.OpenHubs.TakeWhile(h => !output.Handled))
            {
                hub.OnOutputApplied(this, output);
            }
        }
    }
}

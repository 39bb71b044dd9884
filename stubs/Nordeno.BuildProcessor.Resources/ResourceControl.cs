// Stand-in for Nordeno.BuildProcessor.Resources, the resource channel to a queue's build processor
// (BP), not the real channel. For Action "Get" of resource "Capabilities" it gives back the files
// that the input parameters name, from the BP's folder in the Print3d configuration.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Nordeno.BuildProcessor.Resources
{
    public sealed class ResourceActionParameter
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }

    public sealed class ResourceActionOptions
    {
        public string Action { get; set; }
        public string ResourceName { get; set; }
        public IEnumerable<ResourceActionParameter> InputParameters { get; set; }
        public bool LocalResource { get; set; }
    }

    public sealed class ResourceActionItem
    {
        public string Name { get; set; }
        public Stream Stream { get; set; }
        public DateTime TimeModified { get; set; }
    }

    /// <summary>
    /// Owns the output streams; Dispose closes them.
    /// </summary>
    public sealed class ResourceActionResult : IDisposable
    {
        public IEnumerable<ResourceActionItem> OutputItems { get; internal set; }

        public void Dispose()
        {
            foreach (var item in OutputItems)
            {
                item.Stream.Dispose();
            }
        }
    }

    public sealed class ResourceControl : IDisposable
    {
        private readonly Print3d.Queue _queue;

        public ResourceControl(Print3d.Queue queue)
        {
            _queue = queue;
        }

        /// <summary>
        /// A file the BP does not have is left out of the outputs.
        /// </summary>
        public ResourceActionResult ExecuteAction(ResourceActionOptions options)
        {
            if (options.Action != "Get" || options.ResourceName != "Capabilities")
            {
                throw new NotSupportedException(options.Action + " " + options.ResourceName);
            }

            var folder = _queue.Driver == null ? null : _queue.Driver.Folder;
            var files = folder == null
                ? Enumerable.Empty<string>()
                : options.InputParameters.Select(p => Path.Combine(folder, p.Value)).Where(File.Exists);
            return new ResourceActionResult
            {
                OutputItems = files.Select(f => new ResourceActionItem
                {
                    Name = Path.GetFileName(f),
                    Stream = File.OpenRead(f),
                    TimeModified = File.GetLastWriteTimeUtc(f)
                }).ToList()
            };
        }

        public void Dispose()
        {
        }
    }
}

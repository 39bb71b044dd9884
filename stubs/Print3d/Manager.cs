// Stand-in for the print service's client library (Print3d), not the real service. Its queues,
// drivers, devices and properties come from the configuration file that the PRINT3D_CONFIG
// environment variable names, as the service keeps them (see sample/Print3d.xml).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Print3d
{
    public sealed class Manager
    {
        public const string ConfigurationVariable = "PRINT3D_CONFIG";

        private readonly List<Queue> _queues;

        public Manager()
        {
            var path = Environment.GetEnvironmentVariable(ConfigurationVariable);
            if (string.IsNullOrEmpty(path))
            {
                throw new InvalidOperationException("No print service: " + ConfigurationVariable + " names no configuration file.");
            }

            // Folders in the configuration are relative to the file itself.
            var folder = Path.GetDirectoryName(Path.GetFullPath(path));
            _queues = XDocument.Load(path).Root.Elements("Queue").Select(e => new Queue(e, folder)).ToList();
        }

        public IEnumerable<Queue> GetQueues()
        {
            return _queues;
        }

        public void Disconnect()
        {
        }

        internal static List<Property> ReadProperties(XElement element)
        {
            return element.Elements("Property")
                .Select(p => new Property { Name = (string)p.Attribute("Name"), Value = (string)p.Attribute("Value") })
                .ToList();
        }

        internal static Guid ReadGuid(XElement element, string name)
        {
            var value = (string)element.Attribute(name);
            return value == null ? Guid.Empty : new Guid(value);
        }
    }

    /// <summary>
    /// The service state is read once, when the Manager connects, so Refresh has nothing to add.
    /// </summary>
    public sealed class Queue
    {
        internal Queue(XElement element, string folder)
        {
            Id = Manager.ReadGuid(element, "Id");
            Properties = Manager.ReadProperties(element);
            var driver = element.Element("Driver");
            Driver = driver == null ? null : new Driver(driver, folder);
            var device = element.Element("Device");
            Device = device == null ? null : new Device { ModelId = Manager.ReadGuid(device, "ModelId") };
        }

        public Guid Id { get; private set; }
        public Driver Driver { get; private set; }
        public Device Device { get; private set; }
        public IEnumerable<Property> Properties { get; private set; }

        public void Refresh()
        {
        }
    }

    /// <summary>
    /// A driver is a queue's build processor (BP): Folder holds the files it reports, InputFormat
    /// is the job format it asks for and OutputFormat the format it gives back.
    /// </summary>
    public sealed class Driver
    {
        internal Driver(XElement element, string folder)
        {
            Id = Manager.ReadGuid(element, "Id");
            Version = (string)element.Attribute("Version");
            Properties = Manager.ReadProperties(element);
            var bpFolder = (string)element.Attribute("Folder");
            Folder = bpFolder == null ? null : Path.Combine(folder, bpFolder);
            InputFormat = Manager.ReadGuid(element, "InputFormat");
            OutputFormat = Manager.ReadGuid(element, "OutputFormat");
        }

        public Guid Id { get; private set; }
        public string Version { get; private set; }
        public IEnumerable<Property> Properties { get; private set; }
        public string Folder { get; private set; }
        public Guid InputFormat { get; private set; }
        public Guid OutputFormat { get; private set; }

        public void Refresh()
        {
        }
    }

    public sealed class Device
    {
        public Guid ModelId { get; internal set; }

        public void Refresh()
        {
        }
    }

    public sealed class Property
    {
        public string Name { get; internal set; }
        public string Value { get; internal set; }
    }
}

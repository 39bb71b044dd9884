/*
 * Produces driver capability XML files for one build-processor queue, and provides static helpers
 * that classify a queue's capability level and read boolean capabilities. Execute checks the
 * request, then GetCapabilities opens a Manager, finds the queue and picks one of three paths. If
 * the queue has no driver, it writes a missing-processor issue file for each request. If GetLevel
 * reports Native, it runs a CapabilitiesQuery. Otherwise it does a database lookup keyed by driver
 * id, version and device model. Boolean lookups fall back to defaults read by reflection from a
 * shared ProcessingData instance.
 */
namespace Nordeno.BuildProcessor.ClientTools
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using Nordeno.BuildProcessor.ClientTools.Core;
    using Nordeno.BuildProcessor.Schemas2016;
    using Print3d;
    using Driver = Print3d.Driver;
    using DriverIssue = Nordeno.BuildProcessor.Schemas2016.DriverIssue;
    using Property = Print3d.Property;
    using Queue = Print3d.Queue;

    /// <summary>
    /// Reports one written output: which item type it answers, the schema version its content
    /// follows, and where the file was written.
    /// </summary>
    public struct DriverCapabilitiesResultItem
    {
        public DriverCapabilitiesItemType ItemType { get; set; }
        public string Version { get; set; }
        public string OutputPath { get; set; }
    }

    public sealed class DriverCapabilitiesQuery
    {
        /// <summary>
        /// Single shared instance whose bool property values serve as defaults for capabilities
        /// absent from a DriverCapabilities document; this class only reads it.
        /// </summary>
        private static readonly ProcessingData _processingData = new ProcessingData();

        /// <summary>
        /// Every public bool property of ProcessingData, gathered once by reflection;
        /// GetDefaultBooleanCapabilityValue matches a capability id against these property names.
        /// </summary>
        private static readonly List<PropertyInfo> _availableCapabilities = _processingData.GetType()
            .GetProperties().Where(p => p.PropertyType == typeof(bool)).ToList();

        public ILicenseManager LicenseManager { get; set; }
        public Guid QueueId { get; set; }
        public IEnumerable<DriverCapabilitiesRequestItem> RequestItems { get; set; }
        public IEnumerable<DriverCapabilitiesResultItem> ResultItems { get; private set; }
        public CancellationToken CancellationToken { get; set; }
        public TimeSpan Timeout { get; set; }

        /// <summary>
        /// Finds the capabilities property by name, ignoring case, and converts its value with the
        /// invariant culture; returns null when no such property exists, which GetLevel treats as
        /// false through GetValueOrDefault.
        /// </summary>
        private static bool? AreCapabilitiesSupported(IEnumerable<Property> properties)
        {
            var property = properties.FirstOrDefault(
                p => StringComparer.OrdinalIgnoreCase.Equals(p.Name, KnownDriverPropertyName.Capabilities));
            if (property != null)
            {
                return Convert.ToBoolean(property.Value, CultureInfo.InvariantCulture);
            }

            return null;
        }

        private static Queue GetQueue(Manager manager, Guid queueId)
        {
            // Lists all queues and matches by id; an unknown id throws rather than returning null,
            // so callers can use the result directly.
            var queue = manager.GetQueues().FirstOrDefault(q => q.Id == queueId);
            if (queue == null)
            {
                throw new InvalidOperationException(string.Format(
                    "Cannot locate the queue {0}.",
                    queueId));
            }

            return queue;
        }

        private static DriverCapabilitiesResultItem CreateResultItemFromStream(
            DriverCapabilitiesRequestItem requestItem,
            string version,
            Stream stream)
        {
            // For C:\out\caps.xml this gives C:\out; a root or null path yields null and is
            // reported as a missing directory.
            var outputDir = Path.GetDirectoryName(requestItem.OutputPath);
            if(outputDir == null)
            {
                throw new DirectoryNotFoundException(
                    string.Format("{0} not found", requestItem.OutputPath));
            }
            if (!Directory.Exists(outputDir))
            {
                Directory.CreateDirectory(outputDir);
            }

            // FileMode.Create replaces any earlier file at the path, so repeated runs overwrite
            // the output.
            using (var output = new FileStream(requestItem.OutputPath, FileMode.Create))
            {
                stream.CopyTo(output);
            }

            return new DriverCapabilitiesResultItem
            {
                ItemType = requestItem.ItemType,
                Version = version,
                OutputPath = requestItem.OutputPath
            };
        }

        /// <summary>
        /// Lazy iterator: nothing runs until enumeration, and the CapabilitiesQuery stays open
        /// until the last item is yielded or the enumerator is disposed, so it must be enumerated
        /// while the Manager connection is still open.
        /// </summary>
        private IEnumerable<DriverCapabilitiesResultItem> GetCapabilitiesFromBP(Queue queue)
        {
            // Only request items that accept the 2016 schema take part; two such items with the
            // same ItemType make ToDictionary throw.
            var itemByType = RequestItems.Where(
                i => i.SupportedVersions.Contains(KnownDriverCapabilitiesVersion.Schema2016))
                .ToDictionary(i => i.ItemType, i => i);

            // Each flag is set only when a matching request exists, so the query reads just the
            // documents that were asked for.
            var capabilitiesQuery = new CapabilitiesQuery(queue)
            {
                CapabilitiesEnabled = itemByType.ContainsKey(DriverCapabilitiesItemType.Capabilities),
                PrivateCapabilitiesEnabled =
                    itemByType.ContainsKey(DriverCapabilitiesItemType.PrivateCapabilities)
            };

            using (capabilitiesQuery)
            {
                capabilitiesQuery.Execute();

                if (capabilitiesQuery.CapabilitiesEnabled)
                {
                    using (var content = capabilitiesQuery.ReadCapabilities())
                    {
                        // The capabilities file is written as this item is yielded, before the
                        // private capabilities are read.
                        yield return CreateResultItemFromStream(
                            itemByType[DriverCapabilitiesItemType.Capabilities],
                            KnownDriverCapabilitiesVersion.Schema2016,
                            content);
                    }
                }
                if (capabilitiesQuery.PrivateCapabilitiesEnabled)
                {
                    using (var content = capabilitiesQuery.ReadPrivateCapabilities())
                    {
                        yield return CreateResultItemFromStream(
                            itemByType[DriverCapabilitiesItemType.PrivateCapabilities],
                            KnownDriverCapabilitiesVersion.Schema2016,
                            content);
                    }
                }
            }
        }

        private IEnumerable<DriverCapabilitiesResultItem> GetCapabilities()
        {
            // One Manager per call, disconnected in finally on every exit; GetLevel opens its own
            // second connection for the same queue.
            var bpManager = new Manager();
            try
            {
                var queue = GetQueue(bpManager, QueueId);
                queue.Refresh();

                Driver driver = queue.Driver;
                if (driver == null)
                {
                    //Mind missing BP issues should be checked before any other 
                    //other drivers check since even undefined should trigger an
                    //missing BP issue if it has werent assigned a BP.
                    return MissingBpIssues();
                }

                // Any level other than Native, including Emulated and None, falls through to the
                // database lookup.
                if (GetLevel(QueueId) == DriverCapabilitiesLevel.Native)
                {
                    // ToList drains the lazy iterator here, before the finally block disconnects
                    // the Manager the queue came from.
                    return GetCapabilitiesFromBP(queue).ToList();
                }

                var device = queue.Device;
                device.Refresh();
                // The device is refreshed first so that its ModelId is current for the database
                // query.
                return GetCapabilitiesFromDatabase(driver, device.ModelId);
            }
            finally
            {
                bpManager.Disconnect();
            }
        }

        private IEnumerable<DriverCapabilitiesResultItem> GetCapabilitiesFromDatabase(
            Driver driver,
            Guid modelID)
        {
            // Hands the same license manager, cancellation token and full request list to the
            // database query; the lookup key is the driver id, the parsed driver version and the
            // model id.
            var databaseCapabilitiesQuery = new Core.DatabaseQuery
            {
                LicenseManager = LicenseManager,
                CancellationToken = CancellationToken,
                RequestItems = RequestItems
            };

            driver.Refresh();
            // Version.Parse throws on a driver version string that is not in dotted numeric form
            // such as 2.1.0.5.
            var driverVersion = Version.Parse(driver.Version);
            return databaseCapabilitiesQuery.Query(driver.Id, driverVersion, modelID);
        }

        private IEnumerable<DriverCapabilitiesResultItem> MissingBpIssues()
        {
            var resultItems = new List<DriverCapabilitiesResultItem>();

            foreach (var requestItem in RequestItems)
            {
                // Cancellation is checked before each item, so files already written for earlier
                // items stay on disk if it fires.
                CancellationToken.ThrowIfCancellationRequested();
                WriteMissingBpIssue(requestItem, resultItems);
            }

            return resultItems;
        }

        private static void WriteMissingBpIssue(
            DriverCapabilitiesRequestItem requestItem,
            List<DriverCapabilitiesResultItem> resultItems)
        {
            DriverIssue driverIssue;
            switch (requestItem.ItemType)
            {
                case DriverCapabilitiesItemType.Capabilities:
                case DriverCapabilitiesItemType.PrivateCapabilities:
                    // Items that do not accept the 2016 schema, or that list no versions, are
                    // skipped with no file and no result entry; any other ItemType throws in the
                    // default branch.
                    if (requestItem.SupportedVersions != null
                        && requestItem.SupportedVersions.Contains(
                               KnownDriverCapabilitiesVersion.Schema2016))
                    {
                        driverIssue = new DriverIssue
                        {
                            Id = DriverIssueId.Configuration,
                            Title = "Missing Build Processor",
                            Description =
                                "The specified machine has no build processor assigned.",
                            Severity = DriverIssueSeverity.Critical
                        };
                        WriteDriverIssue(requestItem.OutputPath, driverIssue);
                        var resultItem = new DriverCapabilitiesResultItem
                        {
                            ItemType = requestItem.ItemType,
                            Version = KnownDriverCapabilitiesVersion.Schema2016,
                            OutputPath = requestItem.OutputPath
                        };
                        resultItems.Add(resultItem);
                    }
                    break;
                default:
                    throw new InvalidOperationException();
            }
        }

        private static void WriteDriverIssue(string filePath, DriverIssue driverIssue)
        {
            // Wraps the single issue in an otherwise empty DriverCapabilities document.
            var capabilities = new DriverCapabilities
            {
                DriverIssues = new DriverIssues {DriverIssue = new[] {driverIssue}}
            };

            var folder = Path.GetDirectoryName(filePath);
            if (folder == null)
            {
                throw new DirectoryNotFoundException(
                    string.Format("{0} not found", filePath));
            }

            // CreateDirectory does nothing when the folder already exists, so no existence check
            // is needed.
            Directory.CreateDirectory(folder);
            XmlIO.SaveObjectToFile(filePath, capabilities);
        }

        public void Execute()
        {
            // Cleared first so that a skipped or failed run never leaves results from an earlier
            // call: a null RequestItems leaves ResultItems null, an empty list gives an empty
            // sequence, and an empty QueueId throws.
            ResultItems = null;
            if(RequestItems == null)
            {
                return;
            }
            if (!RequestItems.Any())
            {
                ResultItems = Enumerable.Empty<DriverCapabilitiesResultItem>();
                return;
            }
            if (QueueId == Guid.Empty)
            {
                throw new InvalidOperationException("Unspecified queue.");
            }

            // The no-driver and native paths return filled lists, so their files are already
            // written when this assignment happens.
            ResultItems = GetCapabilities();
        }

        /// <summary>
        /// Checks in order: no driver gives None. A true capabilities property, checked first on
        /// the queue and then on the refreshed driver, gives Native. A driver id listed among the
        /// old drivers gives Emulated. Anything else is None.
        /// </summary>
        public static DriverCapabilitiesLevel GetLevel(Guid queueId)
        {
            var bpManager = new Manager();
            try
            {
                var queue = GetQueue(bpManager, queueId);
                queue.Refresh();

                Driver driver = queue.Driver;
                if (driver == null)
                {
                    return DriverCapabilitiesLevel.None;
                }

                if (AreCapabilitiesSupported(queue.Properties).GetValueOrDefault())
                {
                    return DriverCapabilitiesLevel.Native;
                }

                driver.Refresh();
                if (AreCapabilitiesSupported(driver.Properties).GetValueOrDefault())
                {
                    return DriverCapabilitiesLevel.Native;
                }

                if (
                    OldBPDriversKeeper.Instance.OldBPDriversDataContainer.OldBPDriverDataArray
                        .Any(d => Guid.Parse(d.DriverId) == driver.Id))
                {
                    return DriverCapabilitiesLevel.Emulated;
                }

                return DriverCapabilitiesLevel.None;
            }
            finally
            {
                bpManager.Disconnect();
            }
        }

        /// <summary>
        /// Returns true unless the private capabilities contain a capability with id NoMeshSupport,
        /// whatever its value. A missing Capabilities section counts as supported. An
        /// UnsupportedDriverException or ApplicationException from the query counts as not
        /// supported.
        /// </summary>
        public static bool IsSupportedMeshSupport(Guid queueId)
        {
            try
            {
                var result = QueryExecutor.QueryPrivateCapabilities(
                    queueId);
                var cap =
                    result.Capabilities?.Items.OfType<Capability>()
                        .FirstOrDefault(c => c.Id == "NoMeshSupport");
                return cap == null;
            }
            catch (UnsupportedDriverException)
            {
                return false;
            }
            catch (ApplicationException)
            {
                return false;
            }
        }

        private static bool GetDefaultBooleanCapabilityValue(string capabilityId)
        {
            // Matching is exact and case-sensitive; an id with no bool property of that name
            // throws ArgumentException.
            var capability =
                _availableCapabilities.SingleOrDefault(p => p.Name == capabilityId);
            if (capability == null)
            {
                throw new ArgumentException(
                    string.Format(
                        "Requested capability {0} is not part of Capabilities in DriverCapabilities schema or is not a valid boolean capability",
                        capabilityId));
            }
            // Reads the value from the shared instance, so the result is whatever ProcessingData's
            // construction set.
            return (bool) capability.GetValue(_processingData);
        }

        public static bool GetBooleanCapability(
            DriverCapabilities capabilities,
            string capabilityId)
        {
            // Searches only the direct Items of the top-level Capabilities, so capabilities nested
            // inside child Capabilities groups are not found and fall back to the default.
            var capability =
                capabilities?.Capabilities?.Items?.OfType<Capability>()
                    .FirstOrDefault(c => c.Id == capabilityId);
            if (capability != null)
            {
                // Converts the Value text: True or false in any case parse, a null Value gives
                // false, and other text throws FormatException.
                return Convert.ToBoolean(capability.Value);
            }
            return GetDefaultBooleanCapabilityValue(capabilityId);
        }
    }

    /// <summary>
    /// Caught by IsSupportedMeshSupport, which maps it to false.
    /// </summary>
    public class UnsupportedDriverException : Exception
    {
        public UnsupportedDriverException(string message)
            : base(message)
        {
        }
    }
}

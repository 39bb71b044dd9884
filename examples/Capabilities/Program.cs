/*
 * Runs three independent queries against one print-service queue and turns their outcome into the
 * exit code. Main parses the arguments, then hands each query to Run as a lambda. Run traps any
 * exception, prints the step name, exception type and message, and returns success as a bool. Each
 * result is OR-ed into one flag, so a failing step doesn't stop the later ones; the program
 * returns 1 if any step failed, else 0.
 */
namespace Capabilities
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Nordeno.BuildProcessor.ClientTools;

    /// <summary>
    /// The caller's licence manager here grants no licence.
    /// </summary>
    internal sealed class RefusingLicenseManager : ILicenseManager
    {
        /// <summary>
        /// Returns an empty sequence for any modules and version, so the query runs with no licence
        /// granted.
        /// </summary>
        public IEnumerable<int> GetAvailableLicenses(IEnumerable<int> moduleIds, Version productVersion)
        {
            return Enumerable.Empty<int>();
        }
    }

    /// <summary>
    /// Does the caller's part for one queue of the print service: prints its capabilities level,
    /// writes its capability files (2016 schema) into the output folder, and tells whether it
    /// supports meshes. Usage: Capabilities.exe queue-id output-folder
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            // Parsing sits outside Run: a missing argument or a queue id that isn't a GUID throws
            // here, before any step, and is not caught.
            var queueId = new Guid(args[0]);
            var outputFolder = Path.GetFullPath(args[1]);
            var failed = false;

            failed |= !Run("Level", () => Console.WriteLine("Level: {0}", DriverCapabilitiesQuery.GetLevel(queueId)));
            failed |= !Run("Execute", () =>
            {
                // One request item per item type, each accepting only the 2016 schema; the file is
                // named after the enum value, e.g. PrivateCapabilities gives
                // PrivateCapabilities.xml in the output folder.
                var query = new DriverCapabilitiesQuery
                {
                    QueueId = queueId,
                    LicenseManager = new RefusingLicenseManager(),
                    RequestItems = new[] { DriverCapabilitiesItemType.Capabilities, DriverCapabilitiesItemType.PrivateCapabilities }
                        .Select(t => new DriverCapabilitiesRequestItem
                        {
                            ItemType = t,
                            SupportedVersions = new[] { KnownDriverCapabilitiesVersion.Schema2016 },
                            OutputPath = Path.Combine(outputFolder, t + ".xml")
                        }).ToList()
                };
                query.Execute();
                foreach (var item in query.ResultItems)
                {
                    Console.WriteLine("{0} ({1}): {2}", item.ItemType, item.Version, item.OutputPath);
                }
            });
            failed |= !Run("IsSupportedMeshSupport", () => Console.WriteLine("IsSupportedMeshSupport: {0}", DriverCapabilitiesQuery.IsSupportedMeshSupport(queueId)));
            return failed ? 1 : 0;
        }

        private static bool Run(string step, Action action)
        {
            try
            {
                action();
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine("{0}: {1}: {2}", step, e.GetType().Name, e.Message);
                return false;
            }
        }
    }
}

/*
 * Builds Schema2016 capability objects, either DriverCapabilities or DriverPrivateCapabilities,
 * from one driver database entry and a list of driver issues. Each public Try method first checks
 * that the caller accepts the one supported schema version. If it does not, the method builds
 * nothing and returns false with both outputs null. Otherwise it creates an empty object and
 * passes it to a private filler that sets members from the entry. The private filler casts its
 * object to DriverCapabilities and runs the shared filler first, then adds the private-only
 * fields. Nothing is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Nordeno.BuildProcessor.Schemas2016;

namespace Nordeno.BuildProcessor.ClientTools
{
    internal static class CapabilitiesFactory
    {       
        /// <summary>
        /// Contains uses default string equality here, so a version matches only as an exact,
        /// case-sensitive copy of the schema namespace string; an empty list, or one holding only
        /// the 2018 namespace, returns false. Once the version matches, the filler dereferences
        /// data without a null check, so data must be non-null.
        /// </summary>
        public static bool TryGenerateCapabilities(IEnumerable<string> requestedVersions, OldBPDriverData data, List<DriverIssue> driverIssues, out DriverCapabilities capabilities, out string version)
        {
            if (requestedVersions == null || !requestedVersions.Contains(_supportedVersion))
            {
                capabilities = null;
                version = null;
                return false;
            }

            capabilities = new DriverCapabilities();
            GenerateCapabilitiesForSchema2016(capabilities, data, driverIssues);
            version = _supportedVersion;
            
            return true;
        }

        /// <summary>
        /// This overload has the same version gate as the one above; the compiler picks between
        /// them by the declared type of the capabilities out variable.
        /// </summary>
        public static bool TryGenerateCapabilities(IEnumerable<string> requestedVersions, OldBPDriverData data, List<DriverIssue> driverIssues, out DriverPrivateCapabilities capabilities, out string version)
        {
            if (requestedVersions == null || !requestedVersions.Contains(_supportedVersion))
            {
                capabilities = null;
                version = null;
                return false;
            }

            capabilities = new DriverPrivateCapabilities();
            GenerateCapabilitiesForSchema2016(capabilities, data, driverIssues);
            version = _supportedVersion;

            return true;
        }

        /// <summary>
        /// Each section is set only when its source is present; otherwise the member stays as the
        /// new object left it. The custom list holds the entry's own custom items first, in order,
        /// then any of four processing flags whose value differs from a freshly constructed
        /// ProcessingData. For example, with no custom items and only NoMeshSupport true where the
        /// fresh default is false, Items holds one capability with Id NoMeshSupport and Value True,
        /// the text bool.ToString gives.
        /// </summary>
        private static void GenerateCapabilitiesForSchema2016(DriverCapabilities formatData, OldBPDriverData data, List<DriverIssue> driverIssues)
        {
            if (HasCustomCapabilities(data))
            {
                List<Capability> capabilities = new List<Capability>();
                if (data.CustomCapabilities != null)
                {
                    capabilities.AddRange(data.CustomCapabilities.Select(item => new Capability() { Id = item.Id, Value = item.Value }));
                }
                if (data.ProcessingData != null)
                {
                    var defaultProcessingData = new ProcessingData();
                    if (data.ProcessingData.NoMeshSupport != defaultProcessingData.NoMeshSupport)
                    {
                        capabilities.Add(new Capability() { Id = "NoMeshSupport", Value = data.ProcessingData.NoMeshSupport.ToString() });
                    }

                    if (data.ProcessingData.NoStandaloneSupport != defaultProcessingData.NoStandaloneSupport)
                    {
                        capabilities.Add(new Capability() { Id = "NoStandaloneSupport", Value = data.ProcessingData.NoStandaloneSupport.ToString() });
                    }

                    if (data.ProcessingData.SubcomponentProfileAssignment != defaultProcessingData.SubcomponentProfileAssignment)
                    {
                        capabilities.Add(new Capability() { Id = "SubcomponentProfileAssignment", Value = data.ProcessingData.SubcomponentProfileAssignment.ToString() });
                    }

                    if (data.ProcessingData.SupportsBeamLatticeCapModesButtAndSphere != defaultProcessingData.SupportsBeamLatticeCapModesButtAndSphere)
                    {
                        capabilities.Add(new Capability() {Id = "SupportsBeamLatticeCapModesButtAndSphere", Value = data.ProcessingData.SupportsBeamLatticeCapModesButtAndSphere.ToString()});
                    }
                }
                formatData.Capabilities = new Schemas2016.Capabilities
                {
                    Id = "Custom capabilities",
                    Items = capabilities.ToArray()
                };
            }

            // A null or empty issue list leaves DriverIssues null rather than creating a container
            // with no entries.
            if (driverIssues != null && driverIssues.Count > 0)
            {
                formatData.DriverIssues = new DriverIssues();
                formatData.DriverIssues.DriverIssue = driverIssues.ToArray();
            }

            // Each of the three string lists becomes an array of Id-wrapped items in the same
            // order; a null list leaves its array member null, while Supported is still copied.
            if (data.Format3mfData != null)
            {
                formatData.FileIO = new DriverCapabilitiesFileIO();

                formatData.FileIO.Format3mf = new Schemas2016.Format3mf();
                formatData.FileIO.Format3mf.Supported = data.Format3mfData.Supported;
                if (data.Format3mfData.ContentTypes != null)
                {
                    formatData.FileIO.Format3mf.ContentTypes = data.Format3mfData.ContentTypes.Select(s => new Format3mfContentType() { Id = s }).ToArray();
                }
                if (data.Format3mfData.Namespaces != null)
                {
                    formatData.FileIO.Format3mf.Namespaces = data.Format3mfData.Namespaces.Select(s => new Format3mfNamespace() { Id = s }).ToArray();
                }
                if (data.Format3mfData.RelationTypes != null)
                {
                    formatData.FileIO.Format3mf.RelationTypes = data.Format3mfData.RelationTypes.Select(s => new Format3mfRelationType() { Id = s }).ToArray();
                }
            }

            if (data.GuiData != null)
            {
                formatData.NonGenericProfiles = data.GuiData.NonGenericProfiles;
                formatData.NoDefaultProfiles = data.GuiData.NoDefaultProfiles;
            }
        }

        /// <summary>
        /// The shared filler must run first because it sets the base members. The private part then
        /// copies two processing settings. When the processing entry has its own 3MF data, it also
        /// builds a separate Format3mfType, where null lists are assigned null explicitly. Without
        /// ProcessingData, none of the private members are touched.
        /// </summary>
        private static void GenerateCapabilitiesForSchema2016(DriverPrivateCapabilities formatData, OldBPDriverData data, List<DriverIssue> driverIssues)
        {
            GenerateCapabilitiesForSchema2016((DriverCapabilities)formatData, data, driverIssues);

            if (data.ProcessingData != null)
            {
                formatData.NoSupportsAsSubcomponents = data.ProcessingData.NoSupportsAsSubcomponents;
                formatData.SupportsToolpathGeneration = data.ProcessingData.SupportsToolpathGeneration;

                if (data.ProcessingData.Format3mfData != null)
                {
                    formatData.Format3mf = new Schemas2016.Format3mfType();
                    formatData.Format3mf.Namespaces = (data.ProcessingData.Format3mfData.Namespaces != null) ? data.ProcessingData.Format3mfData.Namespaces.Select((string s) => new Format3mfTypeNamespace() { Id = s }).ToArray() : null;
                    formatData.Format3mf.ContentTypes = (data.ProcessingData.Format3mfData.ContentTypes != null) ? data.ProcessingData.Format3mfData.ContentTypes.Select((string s) => new Format3mfTypeContentType() { Id = s }).ToArray() : null;
                    formatData.Format3mf.RelationTypes = (data.ProcessingData.Format3mfData.RelationTypes != null) ? data.ProcessingData.Format3mfData.RelationTypes.Select((string s) => new Format3mfTypeRelationType() { Id = s }).ToArray() : null;
                }
            }
        }

        /// <summary>
        /// Returns true when the entry has at least one custom capability or any of the four
        /// processing flags is true. The filler instead compares each flag with its default, so a
        /// false flag whose default is true yields an item only if some other condition here
        /// already holds.
        /// </summary>
        private static bool HasCustomCapabilities(OldBPDriverData data)
        {
            if (data.CustomCapabilities != null && data.CustomCapabilities.Length > 0)
            {
                return true;
            }

            if (data.ProcessingData == null)
            {
                return false;
            }

            return data.ProcessingData.NoMeshSupport ||
                   data.ProcessingData.NoStandaloneSupport ||
                   data.ProcessingData.SubcomponentProfileAssignment ||
                   data.ProcessingData.SupportsBeamLatticeCapModesButtAndSphere;
        }

        /// <summary>
        /// This is the single schema version both Try methods accept and report back through their
        /// version output.
        /// </summary>
        private const string _supportedVersion = KnownDriverCapabilitiesVersion.Schema2016;
    }
}

/*
 * Tests capability queries against the print queues that TestQueues supplies, writing each
 * requested item as an XML file in a folder of this test instance. Requests builds the request
 * items, Execute runs a DriverCapabilitiesQuery for a queue and returns its results, and Load
 * reads an item's file back for checking. The tests cover native, emulated and missing build
 * processors, boolean capability lookups, errors from bad input, the CapabilitiesFactory defaults
 * and how DatabaseQuery picks a schema, a driver version and a licence.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Nordeno.BuildProcessor.ClientTools;
using Nordeno.BuildProcessor.ClientTools.Core;
using Nordeno.BuildProcessor.Schemas2016;
using Xunit;

namespace Magics.Tests
{
    public class CapabilitiesTests
    {
        private static readonly Guid LicensedDriver = new Guid("d0000000-0000-4000-8000-000000000001");
        private static readonly Guid TwoVersionDriver = new Guid("d0000000-0000-4000-8000-000000000003");

        /// <summary>
        /// Grants no licence, and remembers which it was asked for.
        /// </summary>
        private sealed class RefusingLicenseManager : ILicenseManager
        {
            /// <summary>
            /// Grows across calls and is never cleared, so a test that runs two queries sees both
            /// queries' module ids, in call order.
            /// </summary>
            public readonly List<int> Asked = new List<int>();

            public IEnumerable<int> GetAvailableLicenses(IEnumerable<int> moduleIds, Version productVersion)
            {
                Asked.AddRange(moduleIds);
                // Granting nothing means every licence asked for is refused.
                return Enumerable.Empty<int>();
            }
        }

        /// <summary>
        /// xUnit builds a new instance for each test, so each test writes into its own folder; the
        /// 2018-schema test expects it to hold no files after its query.
        /// </summary>
        private readonly string _folder = TestQueues.NewFolder();

        /// <summary>
        /// Each request asks for one item type in the given schema and names its output after the
        /// type, e.g. Capabilities.xml in _folder. Load reads the same name, so a Load after
        /// Execute or Query sees the file just written.
        /// </summary>
        private List<DriverCapabilitiesRequestItem> Requests(string version = KnownDriverCapabilitiesVersion.Schema2016)
        {
            return new[] { DriverCapabilitiesItemType.Capabilities, DriverCapabilitiesItemType.PrivateCapabilities }
                .Select(t => new DriverCapabilitiesRequestItem
                {
                    ItemType = t,
                    SupportedVersions = new[] { version },
                    OutputPath = Path.Combine(_folder, t + ".xml")
                }).ToList();
        }

        private List<DriverCapabilitiesResultItem> Execute(Guid queueId, ILicenseManager licenseManager = null)
        {
            // LicenseManager stays null unless a test passes one.
            var query = new DriverCapabilitiesQuery { QueueId = queueId, LicenseManager = licenseManager, RequestItems = Requests() };
            query.Execute();
            return query.ResultItems.ToList();
        }

        private T Load<T>(DriverCapabilitiesItemType itemType)
        {
            return XmlIO.LoadObjectFromStream<T>(File.OpenRead(Path.Combine(_folder, itemType + ".xml")));
        }

        [Fact]
        public void NativeBP_CopiesTheBPsFiles()
        {
            Assert.Equal(DriverCapabilitiesLevel.Native, DriverCapabilitiesQuery.GetLevel(TestQueues.Native));

            var results = Execute(TestQueues.Native);

            Assert.Equal(2, results.Count);
            foreach (var result in results)
            {
                // The copy must be byte-for-byte equal to the file of the same item type in the
                // native-bp folder beside the test assembly.
                var bpFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "native-bp", result.ItemType + ".xml");
                Assert.Equal(File.ReadAllBytes(bpFile), File.ReadAllBytes(result.OutputPath));
            }
        }

        [Fact]
        public void OldBP_IsEmulatedFromTheDatabase_WithALicensingIssue()
        {
            Assert.Equal(DriverCapabilitiesLevel.Emulated, DriverCapabilitiesQuery.GetLevel(TestQueues.Emulated));

            // The refusing manager is what makes the emulated output carry the licensing issue
            // checked below.
            var results = Execute(TestQueues.Emulated, new RefusingLicenseManager());

            Assert.Equal(2, results.Count);
            var capabilities = Load<DriverCapabilities>(DriverCapabilitiesItemType.Capabilities);
            // Assert.Equal compares the sequences in order, so these capabilities must come out in
            // this order, with booleans written as "True".
            Assert.Equal(
                new[] { "MaxBuildHeight=400", "NoMeshSupport=True", "SupportsBeamLatticeCapModesButtAndSphere=True" },
                capabilities.Capabilities.Items.OfType<Capability>().Select(c => c.Id + "=" + c.Value));
            var issue = Assert.Single(capabilities.DriverIssues.DriverIssue);
            Assert.Equal(DriverIssueId.Licensing, issue.Id);
            Assert.Equal(DriverIssueSeverity.Critical, issue.Severity);
            Assert.True(capabilities.FileIO.Format3mf.Supported);
            Assert.True(capabilities.NoDefaultProfiles);
            var privateCapabilities = Load<DriverPrivateCapabilities>(DriverCapabilitiesItemType.PrivateCapabilities);
            Assert.True(privateCapabilities.NoSupportsAsSubcomponents);
            Assert.True(privateCapabilities.SupportsToolpathGeneration);
            Assert.Single(privateCapabilities.Format3mf.Namespaces);
            Assert.Single(privateCapabilities.DriverIssues.DriverIssue);
        }

        [Fact]
        public void NoDriver_WritesTheMissingBPIssueInEachFile()
        {
            Assert.Equal(DriverCapabilitiesLevel.None, DriverCapabilitiesQuery.GetLevel(TestQueues.NoDriver));

            var results = Execute(TestQueues.NoDriver);

            Assert.Equal(2, results.Count);
            foreach (var result in results)
            {
                // Both item files are read as DriverCapabilities here, so with no driver each file
                // must parse as that type.
                var issue = Assert.Single(XmlIO.LoadObjectFromStream<DriverCapabilities>(File.OpenRead(result.OutputPath)).DriverIssues.DriverIssue);
                Assert.Equal("Missing Build Processor", issue.Title);
                Assert.Equal(DriverIssueSeverity.Critical, issue.Severity);
            }
        }

        [Fact]
        public void MeshSupport_AndBooleanCapabilities()
        {
            // The emulated queue reports NoMeshSupport=True, as the emulation test checks, so mesh
            // support is false for it.
            Assert.False(DriverCapabilitiesQuery.IsSupportedMeshSupport(TestQueues.Emulated));
            Assert.True(DriverCapabilitiesQuery.IsSupportedMeshSupport(TestQueues.MeshSupported));

            var reported = new DriverCapabilities { Capabilities = new Capabilities { Items = new object[] { new Capability { Id = "NoMeshSupport", Value = "true" } } } };
            Assert.True(DriverCapabilitiesQuery.GetBooleanCapability(reported, "NoMeshSupport"));
            // Absence alone does not decide: SupportsToolpathGeneration is missing and gives
            // false, while MaxBuildHeight, also missing, throws, so the outcome depends on which
            // names GetBooleanCapability treats as boolean.
            Assert.False(DriverCapabilitiesQuery.GetBooleanCapability(reported, "SupportsToolpathGeneration"));
            Assert.Throws<ArgumentException>(() => DriverCapabilitiesQuery.GetBooleanCapability(reported, "MaxBuildHeight"));
        }

        [Fact]
        public void HarmlessMistakes()
        {
            var unknownQueue = Assert.Throws<InvalidOperationException>(() => Execute(Guid.NewGuid()));
            Assert.StartsWith("Cannot locate the queue", unknownQueue.Message);
            // An empty request list is no error; the query just has no results.
            var empty = new DriverCapabilitiesQuery { QueueId = TestQueues.Native, RequestItems = new DriverCapabilitiesRequestItem[0] };
            empty.Execute();
            Assert.Empty(empty.ResultItems);
            // A queue whose driver is neither native nor known to the database is rejected with
            // UnsupportedDriverException.
            Assert.Throws<UnsupportedDriverException>(() => Execute(TestQueues.UnknownDriver));
        }

        [Fact]
        public void Factory_WritesOnlyFlagsThatDifferFromTheDefaults()
        {
            DriverCapabilities capabilities;
            string version;
            var data = new OldBPDriverData { ProcessingData = new ProcessingData() };

            Assert.True(CapabilitiesFactory.TryGenerateCapabilities(new[] { KnownDriverCapabilitiesVersion.Schema2016 }, data, null, out capabilities, out version));
            // With every flag at its default, no Capabilities element is written at all, not an
            // empty one.
            Assert.Null(capabilities.Capabilities);

            // Changing a single flag from its default yields exactly one capability, with the
            // value "True".
            data.ProcessingData.NoStandaloneSupport = true;
            CapabilitiesFactory.TryGenerateCapabilities(new[] { KnownDriverCapabilitiesVersion.Schema2016 }, data, null, out capabilities, out version);
            var capability = Assert.Single(capabilities.Capabilities.Items.OfType<Capability>());
            Assert.Equal("NoStandaloneSupport", capability.Id);
            Assert.Equal("True", capability.Value);
        }

        [Fact]
        public void Database_WritesNoFileWithoutThe2016Schema()
        {
            // Only a 2018 schema is offered, so the database query finds no version it can write,
            // returns no results and leaves the folder empty.
            var query = new DatabaseQuery { RequestItems = Requests("http://schemas.nordeno.com/BuildProcessor/2018") };

            Assert.Empty(query.Query(LicensedDriver, new Version(1, 0), Guid.Empty));
            Assert.Empty(Directory.GetFiles(_folder));
        }

        [Fact]
        public void Database_ChoosesTheVersionByMajorAndMinor()
        {
            // Take(1) keeps only the Capabilities request, so each Query rewrites Capabilities.xml
            // alone.
            var query = new DatabaseQuery { RequestItems = Requests().Take(1) };

            // Version 1.0.5 takes the 1.0 entry because the build number is ignored; 1.1 takes the
            // other entry, and 2.0 matches neither and throws.
            query.Query(TwoVersionDriver, new Version(1, 0, 5), Guid.Empty);
            Assert.Equal("NoStandaloneSupport", Load<DriverCapabilities>(DriverCapabilitiesItemType.Capabilities).Capabilities.Items.OfType<Capability>().Single().Id);
            query.Query(TwoVersionDriver, new Version(1, 1), Guid.Empty);
            Assert.Equal("SubcomponentProfileAssignment", Load<DriverCapabilities>(DriverCapabilitiesItemType.Capabilities).Capabilities.Items.OfType<Capability>().Single().Id);
            Assert.Throws<UnsupportedDriverException>(() => query.Query(TwoVersionDriver, new Version(2, 0), Guid.Empty));
        }

        [Fact]
        public void Database_AsksTheMachinesLicenceElseTheMainOne()
        {
            var licenseManager = new RefusingLicenseManager();
            var query = new DatabaseQuery { LicenseManager = licenseManager, RequestItems = Requests().Take(1) };

            // Two queries for the same driver and version, differing only in the last Guid passed
            // in.
            query.Query(LicensedDriver, new Version(1, 0), new Guid("a0de1000-0000-4000-8000-000000000001"));
            query.Query(LicensedDriver, new Version(1, 0), Guid.NewGuid());

            // Across both queries the refusing manager was asked for module 1002 and then 1001,
            // and for nothing else.
            Assert.Equal(new[] { 1002, 1001 }, licenseManager.Asked);
        }
    }
}

/*
 * Answers a capabilities request from the embedded driver database instead of a running build
 * processor. Query picks the database entry for the driver. For each request item it asks
 * CapabilitiesFactory for a document, writes it as XML to the item's output path and records a
 * result. Callers must set RequestItems to a non-null sequence and may set LicenseManager and
 * CancellationToken beforehand. Driver issues are computed lazily, at most once per Query, when
 * the first item of a known type is processed, and all items share them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Nordeno.BuildProcessor.Schemas2016;

namespace Nordeno.BuildProcessor.ClientTools.Core
{
    internal sealed class DatabaseQuery
    {
        #region Public properties

        public ILicenseManager LicenseManager { get; set; }

        public CancellationToken CancellationToken { get; set; }

        public IEnumerable<DriverCapabilitiesRequestItem> RequestItems { get; set; }

        #endregion

        #region Public methods

        /// <summary>
        /// Each DriverId is parsed with Guid.Parse on every comparison, so a malformed id in the
        /// database throws FormatException. A single match is used whatever its version. With
        /// several matches, the first whose major and minor equal the requested version wins: for
        /// example, 2.3.1 picks an entry 2.3.0 over 2.4.0, and driverVersion must then be non-null.
        /// Zero matches, or no version match, end in UnsupportedDriverException.
        /// </summary>
        public IEnumerable<DriverCapabilitiesResultItem> Query(Guid driverId, Version driverVersion, Guid modelID)
        {
            OldBPDriverData driverData;
            var driverIdDataItems = OldBPDriversKeeper.Instance.OldBPDriversDataContainer.OldBPDriverDataArray.Count(d => Guid.Parse(d.DriverId) == driverId);
            
            if (driverIdDataItems == 0)
            {
                driverData = null;
            }
            else if (driverIdDataItems > 1)
            {
                driverData = OldBPDriversKeeper.Instance.OldBPDriversDataContainer.OldBPDriverDataArray.FirstOrDefault(d => Guid.Parse(d.DriverId) == driverId && driverVersion.Major == Version.Parse(d.DriverVersion).Major  && driverVersion.Minor == Version.Parse(d.DriverVersion).Minor);
            }
            else
            {
                driverData = OldBPDriversKeeper.Instance.OldBPDriversDataContainer.OldBPDriverDataArray.FirstOrDefault(d => Guid.Parse(d.DriverId) == driverId);
            }

            if (driverData == null)
            {
                throw new UnsupportedDriverException("No capabilities available for this build processor");
            }

            // With LazyThreadSafetyMode.None, an exception thrown while building the issues is
            // cached and rethrown on every later access.
            var lazyDriverIssues = InitializeDriverIssues(driverVersion, driverData, modelID);
            
            List<DriverCapabilitiesResultItem> resultItems = new List<DriverCapabilitiesResultItem>();
            foreach (var requestItem in RequestItems)
            {
                // Cancellation is checked before each item, so files already written for earlier
                // items stay on disk when it throws.
                CancellationToken.ThrowIfCancellationRequested();

                RetrieveCapability(requestItem, driverData, lazyDriverIssues, resultItems);
            }

            return resultItems;
        }

        /// <summary>
        /// driverIssues.Value is evaluated as an argument before the factory checks versions, so
        /// licensing runs, and may throw, even for an item whose versions are then rejected. A
        /// rejected item is skipped with no result and no file. An unknown item type throws
        /// InvalidOperationException.
        /// </summary>
        private static void RetrieveCapability(DriverCapabilitiesRequestItem requestItem, OldBPDriverData driverData, Lazy<List<DriverIssue>> driverIssues, List<DriverCapabilitiesResultItem> resultItems)
        {
            switch (requestItem.ItemType)
            {
                case DriverCapabilitiesItemType.Capabilities:
                    {
                        DriverCapabilities capabilities;
                        string version;
                        if (CapabilitiesFactory.TryGenerateCapabilities(requestItem.SupportedVersions, driverData, driverIssues.Value, out capabilities, out version))
                        {
                            SaveToFile(requestItem.OutputPath, capabilities);
                            PopulateResult(requestItem, version, resultItems);
                        }
                    }
                    break;
                case DriverCapabilitiesItemType.PrivateCapabilities:
                    {
                        DriverPrivateCapabilities capabilities;
                        string version;
                        if (CapabilitiesFactory.TryGenerateCapabilities(requestItem.SupportedVersions, driverData, driverIssues.Value, out capabilities, out version))
                        {
                            SaveToFile(requestItem.OutputPath, capabilities);
                            PopulateResult(requestItem, version, resultItems);
                        }
                    }
                    break;
                default:
                    throw new InvalidOperationException();
            }
        }

        private static void PopulateResult(DriverCapabilitiesRequestItem requestItem, string version, List<DriverCapabilitiesResultItem> resultItems)
        {
            DriverCapabilitiesResultItem resultItem = new DriverCapabilitiesResultItem { ItemType = requestItem.ItemType, Version = version, OutputPath = requestItem.OutputPath };
            resultItems.Add(resultItem);
        }

        /// <summary>
        /// GetDirectoryName returns empty for a bare name such as caps.xml and null for a null
        /// path. In that case nothing is written, yet the caller still records a result for that
        /// path. Otherwise the directory is created if missing and the file is overwritten.
        /// </summary>
        private static void SaveToFile<T>(string outputPath, T capabilities)
        {
            var directoryName = System.IO.Path.GetDirectoryName(outputPath);
            if (string.IsNullOrEmpty(directoryName))
            {
                return;
            }

            System.IO.Directory.CreateDirectory(directoryName);

            XmlIO.SaveObjectToFile(outputPath, capabilities);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Without a LicenseManager the list is empty. The license id starts as the main license,
        /// if specified, and is replaced by the license of the machine entry whose MachineId equals
        /// modelID; for example, main 10 and a matching machine entry with 20 means 20 is checked.
        /// No id at all throws ApplicationException. If the manager does not return the id, one
        /// critical licensing issue is added.
        /// </summary>
        private Lazy<List<DriverIssue>> InitializeDriverIssues(Version driverVersion, OldBPDriverData driverData, Guid modelID)
        {
            return new Lazy<List<DriverIssue>>(() =>
            {
                List<DriverIssue> issues = new List<DriverIssue>();

                if (LicenseManager != null)
                {
                    int? licenseId = null;
                    if (driverData.Licenses != null)
                    {
                        if (driverData.Licenses.MainLicenseIdSpecified)
                        {
                            licenseId = driverData.Licenses.MainLicenseId;
                        }

                        if (driverData.Licenses.MachineLicense != null)
                        {
                            MachineLicense machineLicense =
                                driverData.Licenses.MachineLicense.FirstOrDefault(l => Equals(modelID, new Guid(l.MachineId)));
                            if (machineLicense != null)
                            {
                                licenseId = machineLicense.LicenseId;
                            }
                        }
                    }

                    if (licenseId.HasValue)
                    {
                        var licenses = LicenseManager.GetAvailableLicenses(new[] { licenseId.Value }, driverVersion);
                        if (!licenses.Contains(licenseId.Value))
                        {
                            DriverIssue driverIssue = new DriverIssue()
                            {
                                Id = DriverIssueId.Licensing,
                                Title = "Not available license for this build processors",
                                Description = "Build processor requires license for a proper functioning",
                                Severity = DriverIssueSeverity.Critical
                            };

                            issues.Add(driverIssue);
                        }
                    }
                    else
                    {
                        throw new ApplicationException("No license ID to check, can't initialize driver issues");
                    }
                }

                return issues;
            }, LazyThreadSafetyMode.None);
        }

        #endregion
    }
}

/*
 * Fetches a capabilities document for a queue by running a DriverCapabilitiesQuery that writes one
 * Schema2016 item to a temporary file, then deserializes that file into the requested type. The
 * temporary file is deleted after a failed Execute, and also when no result of the requested type
 * comes back, in which case null is returned. After reading, every result file is removed whether
 * deserialization succeeded or not.
 */
using System;
using System.Linq;
using System.IO;
using Nordeno.BuildProcessor.Schemas2016;

namespace Nordeno.BuildProcessor.ClientTools.Core
{
    internal static class QueryExecutor
    {
        #region Internal methods

        public static DriverPrivateCapabilities QueryPrivateCapabilities(Guid queueId)
        {
            return QueryCapabilities<DriverPrivateCapabilities>(queueId, DriverCapabilitiesItemType.PrivateCapabilities);
        }

        public static DriverCapabilities QueryPublicCapabilities(Guid queueId)
        {
            return QueryCapabilities<DriverCapabilities>(queueId, DriverCapabilitiesItemType.Capabilities);
        }

        private static T QueryCapabilities<T>(Guid queueId, DriverCapabilitiesItemType capsType) where T : class
        {
            var query = new DriverCapabilitiesQuery();
            query.QueueId = queueId;
            query.RequestItems = new[]
            {
                new DriverCapabilitiesRequestItem()
                {
                    ItemType = capsType,
                    SupportedVersions = new[]
                    {
                        KnownDriverCapabilitiesVersion.Schema2016
                    },
                    OutputPath = System.IO.Path.GetTempFileName()
                },
            };

            try
            {
                query.Execute();
            }
            catch
            {
                // GetTempFileName has already created an empty file, so it is removed before the
                // exception is rethrown.
                File.Delete(query.RequestItems.First().OutputPath);
                throw;
            }
            var results = query.ResultItems.ToList();

            if (!results.Any(i => i.ItemType == capsType))
            {
                File.Delete(query.RequestItems.First().OutputPath);
                return null;
            }

            var singleResultItem = results.First(i => i.ItemType == capsType);

            try
            {
                using (var stream = File.Open(singleResultItem.OutputPath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    return XmlIO.LoadObjectFromStream<T>(stream);
                }
            }
            finally
            {
                // The existence check skips paths that were already removed or never created.
                foreach (var result in results)
                {
                    if (File.Exists(result.OutputPath))
                        File.Delete(result.OutputPath);
                }
            }
        }

        #endregion
    }
}

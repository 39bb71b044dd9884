/*
 * Describes one requested capabilities document: its item type, accepted schema versions, and
 * destination file path.
 */
namespace Nordeno.BuildProcessor.ClientTools
{
    using System.Collections.Generic;

    public struct DriverCapabilitiesRequestItem
    {
        public DriverCapabilitiesItemType ItemType { get; set; }
        public IEnumerable<string> SupportedVersions { get; set; }
        public string OutputPath { get; set; }
    }
}

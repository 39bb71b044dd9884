namespace Nordeno.BuildProcessor.ClientTools
{
    /// <summary>
    /// Types of capabilities items which clients could request.
    /// </summary>
    public enum DriverCapabilitiesItemType
    {
        /// <summary>
        /// Normal capabilities such as supported profiles, etc.
        /// Can be read and changed by Atom as well.
        /// </summary>
        Capabilities,
        /// <summary>
        /// Private capabilities used by a Build Processor to instruct Atom, etc. to do certain actions.
        /// Can be read by Atom but should not be changed.
        /// </summary>
        PrivateCapabilities
    }
}

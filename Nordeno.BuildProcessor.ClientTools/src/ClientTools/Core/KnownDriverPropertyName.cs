namespace Nordeno.BuildProcessor.ClientTools.Core
{
    /// <summary>
    /// Well-known driver property names used in capabilities requests.
    /// </summary>
    internal static class KnownDriverPropertyName
    {
        /// <summary>
        /// Property the build processor implements that provides its capabilities.
        /// The return value should be a string contain the location to a capabilities XML file that the driver allocates and holds onto until the next call to getState. 
        /// The build processor should treat the capabilities element in the database fragment as a static default.
        /// </summary>
        public const string Capabilities = "BP.Capabilities";
    }
}

namespace Nordeno.BuildProcessor.ClientTools
{
    /// <summary>
    /// Known capabilities schema versions.
    /// </summary>
    public static class KnownDriverCapabilitiesVersion
    {
        /// <summary>
        /// Version 2016.
        /// </summary>
        public const string Schema2016 = "http://schemas.nordeno.com/BuildProcessor/2016";
    }
}

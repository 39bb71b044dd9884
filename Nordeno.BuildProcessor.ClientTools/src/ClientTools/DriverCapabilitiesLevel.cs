namespace Nordeno.BuildProcessor.ClientTools
{
    /// <summary>
    /// Different levels of support that the driver can provide for a certain feature, e.g. updating supports.
    /// One level is always supported by the driver. There is a hierarchy between levels, providing a level also means providing the lower level(s).
    /// </summary>
    public enum DriverCapabilitiesLevel
    {
        /// <summary>
        /// No support.
        /// </summary>
        None,
        /// <summary>
        /// Emulating capabilities.
        /// </summary>
        Emulated,
        /// <summary>
        /// Natively providing capabilities.
        /// </summary>
        Native
    }
}

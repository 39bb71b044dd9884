/*
 * Reports which of the given license module ids are available for a product version.
 */
using System;
using System.Collections.Generic;

namespace Nordeno.BuildProcessor.ClientTools
{
    public interface ILicenseManager
    {
        IEnumerable<int> GetAvailableLicenses(IEnumerable<int> moduleIds, Version productVersion);
    }
}

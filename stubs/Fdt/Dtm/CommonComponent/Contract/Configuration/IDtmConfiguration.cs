// Stand-in for Fdt.Dtm.CommonComponent.Contract.Configuration.IDtmConfiguration of the DTM Common
// Component: what a DTM's configuration assembly tells a frame about the DTM and its device types.
using System;
using System.Collections.Generic;

namespace Fdt.Dtm.CommonComponent.Contract.Configuration
{
    public interface IDtmConfiguration
    {
        void Initialize(String dtmRootPath, IDtmCustomSettings customSettings, IDtmLogger dtmLogger);

        IEnumerable<TypeConfiguration> GetDeviceTypes(ProgressCallback progressCallback);

        TypeConfiguration GetDeviceType(Guid identifier);

        IdentityInfo DtmIdentity { get; }

        IEnumerable<CompatibleDatasetFormat> CompatibleDatasetFormats { get; }
    }
}

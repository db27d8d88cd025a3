// Stand-in for Fdt.Dtm.CommonComponent.Contract.Configuration.IDtmResources of the DTM Common
// Component: the icons and bitmaps a DTM's configuration assembly provides for its device types.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Fdt.Dtm.CommonComponent.Contract.Configuration
{
    public interface IDtmResources
    {
        IEnumerable<FdtBitmapInfo> GetFdtBitmaps(Guid deviceTypeId);

        IEnumerable<FdtIconInfo> GetFdtIcons(Guid deviceTypeId);

        Icon GetIcon(String iconId);

        Bitmap GetBitmap(String bitmapId);
    }
}

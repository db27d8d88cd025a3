// Stand-in for Fdt.Dtm.Ui.ModifiedInDtmChangedEventHandler of the FDT 2 standard: raised when the
// modification state of a DTM instance changes.
using System;

namespace Fdt.Dtm.Ui
{
    public delegate void ModifiedInDtmChangedEventHandler(Object sender, ModificationInDtm modifiedInDtm);
}

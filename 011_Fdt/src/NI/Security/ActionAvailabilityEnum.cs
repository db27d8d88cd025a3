/*
 * Three availability states, Enable (0), Hidden (1) and Disable (2); the Editor attribute names a
 * UITypeEditor for picking them at design time.
 */
using System.ComponentModel;
using System.Drawing.Design;

#pragma warning disable 1591

namespace Fdt.NI.Security
{
    [System.Runtime.InteropServices.ComVisible(false)]
    [Editor("System.Windows.Forms.EnumeratorEditor, CommonServices", typeof(UITypeEditor))]
    public enum ActionAvailabilityEnum
    {
        Enable,
        Hidden,
        Disable
    }
}

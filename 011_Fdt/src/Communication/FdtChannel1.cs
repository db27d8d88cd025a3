/*
 * Declares an empty class, FdtChannel1, that is hidden from COM and has no members.
 */
using Jigfdt.Fdt100;
using CommonServices;
using CommonServices.Communication;
using System.Runtime.InteropServices;

namespace Fdt.Communication
{
    [ComVisible(false)]
    public class FdtChannel1
    {
        public FdtChannel1()
        {
        }
    }
}

/*
 * Declares SetAddressFunction as a class with no members or behavior.
 */
using Fdt;
using Fdt.Dtm.Functions;
using SydaRio.DtmManager.Gui;

namespace Solreria.LordaRia.Dtm.Shared.Function
{
    public class SetAddressFunction
    {
    }
}

/*
 * Contract for creating a host window from its configuration, a status facade, and standard and
 * custom action sets.
 */
using Fdt.Dtm.Ui;

namespace Cynorix.ClrExtension
{
    public interface IUiHost
    {
        IUiHostWindow CreateWindow(HostWindowConfiguration configuration, IUiStatusFacade uiStatus, IStandardActions standardActions, IApplicationSpecificActions customActions);
    }
}

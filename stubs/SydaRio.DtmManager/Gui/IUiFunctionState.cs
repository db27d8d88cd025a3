// Stand-in for SydaRio.DtmManager.Gui.IUiFunctionState of the outside DTM framework: what a user interface view model knows of
// the function that shows it: the component it runs with.

namespace SydaRio.DtmManager.Gui
{
    public interface IUiFunctionState
    {
        UserInterfaceFunctionComponent UserInterfaceFunctionComponent { get; }
    }
}

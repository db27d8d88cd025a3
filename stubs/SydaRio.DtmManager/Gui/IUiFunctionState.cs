// Stand-in for SydaRio.DtmManager.Gui.IUiFunctionState of the outside DTM framework: what a user interface view model knows of
// the function that shows it: the component it runs with, and how to ask for the function to close.

using Fdt.Dtm.Functions;

namespace SydaRio.DtmManager.Gui
{
    public interface IUiFunctionState
    {
        UserInterfaceFunctionComponent UserInterfaceFunctionComponent { get; }

        /// <summary>Asks the frame to close the function; a modal function ends with the result.</summary>
        void RequestClose(FunctionResult result);
    }
}

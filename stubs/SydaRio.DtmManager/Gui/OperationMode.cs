// Stand-in for SydaRio.DtmManager.Gui.OperationMode of the outside DTM framework: how a user interface view model lets the user
// work; each spelling the project's files use is held.

namespace SydaRio.DtmManager.Gui
{
    public enum OperationMode
    {
        Normal,
        Both,
        ReadOnly,
        View,
        Edit
    }
}

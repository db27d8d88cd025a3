// Stand-in for SydaRio.DtmManager.Gui.ViewModel.TextBoxType of the outside DTM framework: the kind of value a text box control
// edits.

namespace SydaRio.DtmManager.Gui.ViewModel
{
    public enum TextBoxType
    {
        String,
        Integer,
        Float,
        Token,
        AlphaNumeric,
        PackedAscii,
        Date,
        Hex
    }
}

// Stand-in for SydaRio.DtmManager.Parameter.Interfaces.Base.IBaseProperties of the outside DTM
// framework: the display properties every parameter has (label, unit, visibility, read-only).
using SydaRio.DtmManager.Globalization;

namespace SydaRio.DtmManager.Parameter.Interfaces.Base
{
    public interface IBaseProperties
    {
        TextToken Label { get; set; }

        TextToken Unit { get; set; }

        bool Visible { get; set; }

        bool ReadOnly { get; set; }
    }
}

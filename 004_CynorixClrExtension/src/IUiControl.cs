/*
 * Contract for a control that reports its size through a method rather than a property.
 */
using System.Diagnostics.CodeAnalysis;
using System.Drawing;

namespace Cynorix.ClrExtension
{
    public interface IUiControl
    {
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        Size GetControlSize();
    }
}

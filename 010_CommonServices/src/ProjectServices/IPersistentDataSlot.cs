using System.IO;
using System.Runtime.InteropServices;

namespace CommonServices.ProjectServices
{
    /// <summary>
    /// Interface for data element to be saved in project repository stream.
    /// </summary>
    public interface IPersistentData
    {
        /// <summary>
        /// Setting this from the slot lets the project tell whether this element still needs
        /// writing.
        /// </summary>
        bool IsDirty { get; set; }
        /// <summary>
        /// fClearDirty true resets IsDirty after a successful write; false leaves it set, for
        /// example when saving a copy.
        /// </summary>
        bool Save(UCOMIStream pstm, bool fClearDirty);
     }

}

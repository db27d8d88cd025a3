/*
 * Internal contract for a database file: create it new, open it in an access mode, save it, report
 * its ProjectFileState and expose an IDataManager.
 */
using OEMFDTContainer.Runtime;

namespace SydaRio.FdtContainer.DbAdapter.FileOperation
{
    internal interface IDbFile : System.IDisposable
    {
        IDataManager DbConnection { get; }
        void CreateNew();
        bool OpenFile(DataAccessModeEnum dataAccessMode);
        void SaveFile();
        ProjectFileState GetProjectFileState();
    }
}

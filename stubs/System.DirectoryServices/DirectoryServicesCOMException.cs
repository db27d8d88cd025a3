// Stand-in for System.DirectoryServices.DirectoryServicesCOMException of the .NET Framework:
// the error an ADSI call returns.
using System.Runtime.InteropServices;

namespace System.DirectoryServices
{
    public class DirectoryServicesCOMException : COMException
    {
        public DirectoryServicesCOMException(string message) : base(message)
        {
        }
    }
}

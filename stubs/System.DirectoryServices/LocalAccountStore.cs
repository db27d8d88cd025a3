// Stand-in for the machine's local account database (the SAM behind ADSI's WinNT:// provider):
// local accounts by name with their schema class, and the member names of each local group,
// held in this process and shared with the System.DirectoryServices.AccountManagement stand-in.
using System.Collections.Generic;

namespace System.DirectoryServices
{
    internal static class LocalAccountStore
    {
        // Account name -> schema class as the WinNT provider reports it ("Group", "User").
        internal static readonly Dictionary<string, string> Accounts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        // Group name -> names of its members.
        internal static readonly Dictionary<string, List<string>> Members = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
    }
}

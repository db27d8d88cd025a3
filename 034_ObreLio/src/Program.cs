using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Configuration;
using System.DirectoryServices.AccountManagement;

namespace ObreLio
{
    internal static class Program
    {
        private static string path = "WinNT://" + Environment.MachineName;
        /// <summary>
        /// ".exe" is matched in any letter case, so an upper-case extension still maps to the log
        /// file beside the executable; the rest of the path keeps its case.
        /// </summary>
        private static string logPath = System.Text.RegularExpressions.Regex.Replace(System.Windows.Forms.Application.ExecutablePath, @"\.exe", "Log.txt", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
 
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            bool isPermanent = false;
            bool isDelete = false;
            // Parsing Command line
            if (args.Length != 0)
            {
                for (int count = 0; count < args.Length; count++)
                {
                    switch (args[count].ToUpperInvariant().Trim())
                    {
                        case "/P":
                        case "-P":
                            isPermanent = true;
                            break;
                        case "/D":
                        case "-D":
                            isDelete = true;
                            break;
                    }
                }
            }
            // The /P flag is parsed but has no effect on any of the steps below.
            CreateGroup();
            ListAllGroups();
            AddUserToGroup("ZalvaVexAdminGroup");
            // Groups are always created and the admin group joined first, so /d removes only the
            // configured groups in the same run.
            if (!isDelete) return;  // Do not remove without "/d" flag
            DeleteGroups();
        }

        static void CreateGroup()
        {
            var posArray = GetDefaultGroupName();

            using (DirectoryEntry localMachine = new DirectoryEntry(path))
            {
                foreach (var posValue in posArray)
                {
                    try
                    {
                        // Adding a group whose name already exists fails at CommitChanges with a
                        // DirectoryServicesCOMException. That failure is logged and the loop moves
                        // on to the next name.
                        using (DirectoryEntry newGroup = localMachine.Children.Add(posValue, "group"))
                        {
                            newGroup.CommitChanges();
                        }
                        WriteLog("Successfully added group " + posValue);
                    }
                    catch (DirectoryServicesCOMException e)
                    {
                        WriteLog(e.Message);
                    }
                    catch (Exception ex)
                    {
                        AccessError(ex.Message);
                    }
                }
            }
        }

        static void ListAllGroups()
        {
            try
            {
                DirectoryEntry localMachine = new DirectoryEntry(path);
                WriteLog("--------- All Windows Groups ---------------");
                // The WinNT provider reports the schema class as "Group", with a capital G, and
                // the comparison is case-sensitive.
                foreach (DirectoryEntry child in localMachine.Children)
                    if (child.SchemaClassName == "Group")
                    {
                        {
                            WriteLog(child.Name);
                        }
                    }
            }
            catch (Exception ex)
            {
                AccessError(ex.Message);
            }
        }

        static void DeleteGroups()
        {
            var posArray = GetDefaultGroupName();

            using (DirectoryEntry localMachine = new DirectoryEntry(path))
            {
                foreach (var posValue in posArray)
                {
                    try
                    {
                        DirectoryEntry getGroup = localMachine.Children.Find(posValue, "group");
                        // Find throws when the group does not exist, so a missing name is logged
                        // and skipped, not removed.
                        localMachine.Children.Remove(getGroup);
                        localMachine.CommitChanges();
                    }
                    catch (Exception ex)
                    {
                        AccessError(ex.Message);
                    }
                }
            }
        }

        static bool AddUserToGroup(string sGroup)
        {
            PrincipalContext pCtx = null;

            try
            {
                //Contexte de type Domaine : Pour ajouter un utilisateur du domaine en temps qu’utilisateur Machine alors que l’application est en contexte machine.
                pCtx = new PrincipalContext(ContextType.Domain);
            }
            catch (Exception)
            {

            }

            try
            {
                //Contexte de type Machine : Pour ajouter un utilisateur de la machine en temps qu’utilisateur Machine alors que l’application est en contexte machine.
                pCtx = new PrincipalContext(ContextType.Machine);
            }
            catch (Exception)
            {

            }

            try
            {
                pCtx = new PrincipalContext(ContextType.ApplicationDirectory);
            }
            catch (Exception)
            {

            }

            // Each successful constructor overwrites the previous context, so the last one that
            // succeeds is used.
            if (pCtx == null) return false;

            UserPrincipal up = UserPrincipal.Current;  // user you are currently logged in to the machine or server.
            // A null result means the group is not visible in the chosen context, and nothing is
            // added.
            try
            {
                GroupPrincipal g = GroupPrincipal.FindByIdentity(pCtx, sGroup);  // Group to whom you want to add the above user to.
                if (g == null) return false;
                Dictionary<string, int> dic = new Dictionary<string, int>();

                int i = 0;
                foreach (var member in g.GetMembers(true)) 
                { // Check whether the user already exists in the group. If yes, do not re-add the user again to the group else exception.
                    // Two members with the same Name anywhere in the recursive member list are
                    // recorded under a single key.
                    dic[member.Name] = i;
                    i++;
                }

                // Only the Name is compared, so a different account with the same display name also
                // counts as already present.
                if (dic.ContainsKey(up.Name)) return false;

                g.Members.Add(up);
                g.Save();
                return true;
            }
            catch (Exception ex)
            {
                AccessError(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// This body matches DeleteGroups, so calling it removes the configured groups.
        /// </summary>
        static void LoginUserGroups()
        {
            var posArray = GetDefaultGroupName();
            using (DirectoryEntry localMachine = new DirectoryEntry(path))
            {
                foreach (var posValue in posArray)
                {
                    try
                    {
                        DirectoryEntry getGroup = localMachine.Children.Find(posValue, "group");
                        localMachine.Children.Remove(getGroup);
                        localMachine.CommitChanges();
                    }
                    catch (Exception ex)
                    {
                        AccessError(ex.Message);
                    }
                }
            }
        }


        static string[] GetDefaultGroupName()
        {
            var separator = ConfigurationManager.AppSettings["Separator"];
            var defaultGroup = ConfigurationManager.AppSettings["DefualtGroup"];
            // Each character of the Separator setting is a delimiter. With Separator ";," the
            // value "A;B,C" gives A, B and C. Adjacent delimiters yield empty names, and a missing
            // setting makes this throw.
            return defaultGroup.Split(separator.ToCharArray());
        }

        static void AccessError(string message)
        {
            // The admin hint is added whenever the message contains "access" in any letter case.
            if(message.ToLower().Contains("access")) WriteLog(message + " Please run program as administrator or check with system administrator if user has proper permisson.");
            else WriteLog(message);
        }

        static void WriteLog(string text)
        {
            // The file is opened in append mode for every message, and its contents are encoded as
            // UTF-16.
            System.IO.StreamWriter logStream = new System.IO.StreamWriter(logPath, true, System.Text.Encoding.GetEncoding("Unicode"));
            try
            {
                logStream.WriteLine(text);
                logStream.Flush();
            }
            catch (Exception)
            {
            }
            finally
            {
                logStream.Close();
            }
        }
    }
}

/*
 * Uses ADO.NET, SMO and the sqlcmd tool to inspect, upgrade, script and drop a SQL Server database
 * on a local named instance. The constructor's version argument decides which instance name and sa
 * credentials the stored connection and sqlcmd strings carry. In 2014Strong mode it also tries to
 * move the sa and vv3 logins to a stronger password. Most maintenance methods first settle a
 * ConnectionType through GetCurDBConnectionType, which may prompt for the sa password, then take
 * the matching string from GetConnectionString or GetSqlCmdString. InstallDBWrapper reads the
 * stored version, sorts the dotted-version .sql files in the working directory with Comparer and
 * runs each newer one through sqlcmd, while the query helpers open a fresh connection per call
 * from GetSqlConnectionString.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.IO;
using System.Diagnostics;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;

namespace VV3DBUpgradeUtil
{
    /// <summary>
    /// Result of GetCurDBConnectionType. Integrated, SA and Manual pick the matching string in
    /// GetConnectionString and GetSqlCmdString, while None means no tried login opened and makes
    /// both return an empty string.
    /// </summary>
    public enum ConnectionType
    {
        Integrated,
        SA,
        Manual,
        None
    }

    public class SqlHelper
    {
        /// <summary>
        /// Filled only by GetCurDBConnectionType after a typed password opens a connection, so
        /// until then the Manual case of GetConnectionString returns null.
        /// </summary>
        private string manualConnectionString;
        /// <summary>
        /// Set together with manualConnectionString from the same typed password, so the Manual
        /// sqlcmd arguments match the Manual connection.
        /// </summary>
        private string manualCmdString;
        /// <summary>
        /// The Test strings carry no Initial Catalog, so opening one checks only that the instance
        /// accepts the login, even when the database does not exist yet.
        /// </summary>
        private string TestSAConnectionString = @"Data Source=.\ValVueServer2008;User Id=sa; Password=<sa-password-2008>";
        /// <summary>
        /// Used only in 2014Strong mode, to log in with the earlier 2014 passwords before they are
        /// changed.
        /// </summary>
        private string TestSA2014OldConnectionString = @"Data Source=.\ValVueDB2014;User Id=sa; Password=<sa-password-2014>";
        private string TestVV32014OldConnectionString = @"Data Source=.\ValVueDB2014;User Id=vv3; Password=<sa-password-2014>";
        private string TestIntegratedConnectionString = @"Data Source=.\ValVueServer2008;Integrated Security = SSPI;";
        private string TestSAManualConnectionString = @"Data Source=.\ValVueServer2008;User Id=sa; Password={0}";

        /// <summary>
        /// These three name the catalog, so queries and updates without a database prefix run
        /// against it; the {0} in the manual form is filled with the typed password.
        /// </summary>
        private string SAConnectionString = @"Data Source=.\ValVueServer2008;Initial Catalog=FFSVI;User Id=sa; Password=<sa-password-2008>";
        private string IntegratedConnectionString = @"Data Source=.\ValVueServer2008;Initial Catalog=FFSVI;Integrated Security = SSPI;";
        private string SAManualConnectionString = @"Data Source=.\ValVueServer2008;Initial Catalog=FFSVI;User Id=sa; Password={0}";

        /// <summary>
        /// Argument prefixes for sqlcmd: -S names the instance, -U/-P or -E choose the login, and
        /// each ends with "-i .\" so InstallDB can append a script name from the working directory.
        /// </summary>
        private string SASqlCmdString = @" -S .\ValVueServer2008 -U sa -P <sa-password-2008> -i .\";
        private string IntegratedSqlCmdString = @" -S .\ValVueServer2008 -E -i .\";
        private string SAManualCmdString = @" -S .\ValVueServer2008 -U sa -P {0} -i .\";
        /// <summary>
        /// Only "2014Strong" rewrites the strings, and InstallDBWrapper compares this with "2008"
        /// to choose which script family to run, so any other value keeps the 2008 strings but runs
        /// the non-3.0 scripts.
        /// </summary>
        private string sqlVersion = "2008";

        public SqlHelper(string MSSQL)
        {
            // The rewrite and the login changes run at construction, so every later use of the
            // stored strings already points at the chosen instance.
            sqlVersion = MSSQL;
            GetSqlConnectionString();
        }
        /// <summary>
        /// Returns the catalog-bound sa string that ExecuteNonQuery, ExecuteScalar,
        /// ExecuteDataTable, BulkInsert, ExecuteReader, DumpDatabase and isDatabaseExist connect
        /// with. In 2014Strong mode each call repeats the steps below. The second time,
        /// Get2014StrongString finds no 2008 tokens, so the strings stay the same, and any failing
        /// login statement is only printed.
        /// </summary>
        public string GetSqlConnectionString()
        {
            if (sqlVersion == "2014Strong")
            {
                // Swaps the 2008 instance name and password in each stored string for the 2014
                // instance and the strong password. TestSA2014OldConnectionString and
                // TestVV32014OldConnectionString are left as they are so they can still log in
                // with the old password.
                TestSAConnectionString = Get2014StrongString(TestSAConnectionString);
                TestIntegratedConnectionString = Get2014StrongString(TestIntegratedConnectionString);
                TestSAManualConnectionString = Get2014StrongString(TestSAManualConnectionString);

                SAConnectionString = Get2014StrongString(SAConnectionString);
                IntegratedConnectionString = Get2014StrongString(IntegratedConnectionString);
                SAManualConnectionString = Get2014StrongString(SAManualConnectionString);

                SASqlCmdString = Get2014StrongString(SASqlCmdString);
                IntegratedSqlCmdString = Get2014StrongString(IntegratedSqlCmdString);
                SAManualCmdString = Get2014StrongString(SAManualCmdString);
                //就旧连接字符串顺便改下登录密码
                SqlConnection oldSaConn = new SqlConnection(TestSA2014OldConnectionString);
                // Logs in as sa with the old 2014 password and sets the strong one. Each of the
                // six steps has its own try, so a failure, such as a password that was already
                // changed, is printed and the next step still runs.
                try
                {
                    oldSaConn.Open();
                    using (SqlCommand cmd = oldSaConn.CreateCommand())
                    {
                        cmd.CommandText = @"ALTER LOGIN sa WITH PASSWORD = '<sa-password-2014-strong>' OLD_PASSWORD = '<sa-password-2014>'";
                        cmd.ExecuteNonQuery();
                    }
                }
                catch (System.Exception e)
                {
                    System.Console.WriteLine(e.Message);
                }
                oldSaConn.Close();

                // Turns off the password policy for sa through the old-password string. This opens
                // only if the previous step did not already change that password.
                SqlConnection oldValVueConn = new SqlConnection(TestSA2014OldConnectionString);
                try
                {
                    oldValVueConn.Open();
                    using (SqlCommand cmd = oldValVueConn.CreateCommand())
                    {
                        cmd.CommandText = @"ALTER LOGIN sa WITH CHECK_POLICY = OFF";
                        cmd.ExecuteNonQuery();
                    }
                }
                catch (System.Exception e)
                {
                    System.Console.WriteLine(e.Message);
                }
                oldValVueConn.Close();

                // From here the rewritten sa string with the strong password is used, so these two
                // steps work once sa has the strong password, from the first step or an earlier
                // run.
                SqlConnection newValVueConn = new SqlConnection(SAConnectionString);
                try
                {
                    newValVueConn.Open();
                    using (SqlCommand cmd = newValVueConn.CreateCommand())
                    {
                        cmd.CommandText = @"ALTER LOGIN vv3 WITH PASSWORD = '<sa-password-2014-strong>' OLD_PASSWORD = '<sa-password-2014>'";
                        cmd.ExecuteNonQuery();
                    }
                }
                catch (System.Exception e)
                {
                    System.Console.WriteLine(e.Message);
                }
                newValVueConn.Close();

                SqlConnection newValVueConn1 = new SqlConnection(SAConnectionString);
                try
                {
                    newValVueConn1.Open();
                    using (SqlCommand cmd = newValVueConn1.CreateCommand())
                    {
                        cmd.CommandText = @"ALTER LOGIN vv3 WITH CHECK_POLICY = OFF";
                        cmd.ExecuteNonQuery();
                    }
                }
                catch (System.Exception e)
                {
                    System.Console.WriteLine(e.Message);
                }
                newValVueConn1.Close();

                // Repeats the vv3 password and policy changes while logged in as vv3 itself with
                // its old password. These succeed only while vv3 still has that old password.
                SqlConnection oldValVueConn1 = new SqlConnection(TestVV32014OldConnectionString);
                try
                {
                    oldValVueConn1.Open();
                    using (SqlCommand cmd = oldValVueConn1.CreateCommand())
                    {
                        cmd.CommandText = @"ALTER LOGIN vv3 WITH PASSWORD = '<sa-password-2014-strong>' OLD_PASSWORD = '<sa-password-2014>'";
                        cmd.ExecuteNonQuery();
                    }
                }
                catch (System.Exception e)
                {
                    System.Console.WriteLine(e.Message);
                }
                oldValVueConn1.Close();

                // Runs after the password step on the same old-password string, so it opens only
                // if the preceding vv3 steps left the old password in place.
                SqlConnection oldValVueConn2 = new SqlConnection(TestVV32014OldConnectionString);
                try
                {
                    oldValVueConn2.Open();
                    using (SqlCommand cmd = oldValVueConn2.CreateCommand())
                    {
                        cmd.CommandText = @"ALTER LOGIN vv3 WITH CHECK_POLICY = OFF";
                        cmd.ExecuteNonQuery();
                    }
                }
                catch (System.Exception e)
                {
                    System.Console.WriteLine(e.Message);
                }
                oldValVueConn2.Close();
            }
            // Every mode gets the same field back; only its contents differ with the version.
            return SAConnectionString;
        }
        


        //执行INSERT, UPDATE, DELETE语句
        public int ExecuteNonQuery(string sqlText, params SqlParameter[] parameters)
        {
            // Each call opens and disposes its own connection, so no connection or transaction is
            // shared between calls.
            using (SqlConnection conn = new SqlConnection(GetSqlConnectionString()))
            {
                using (SqlCommand cmd = conn.CreateCommand())
                {
                    conn.Open();
                    cmd.CommandText = sqlText;
                    cmd.Parameters.AddRange(parameters);
                    return cmd.ExecuteNonQuery();
                }
            }
        }

        //执行DB
        public string DumpDatabase()
        {
            string db = "FFSVI";
            string sql = "";
            string timeAttr = "";
            // SMO's ServerConnection is built here over a Microsoft.Data.SqlClient connection, not
            // over the System.Data.SqlClient type used by the rest of the class.
            Microsoft.Data.SqlClient.SqlConnection con = new Microsoft.Data.SqlClient.SqlConnection(GetSqlConnectionString());
            ServerConnection serverConnection = new ServerConnection(con);
            Server server = new Server(serverConnection);
            Database blueprintDB = server.Databases[db];
            Scripter scripter = new Scripter(server);
            // Each table's script gets an existence guard, its CREATE statement and INSERT
            // statements for its rows.
            scripter.Options.IncludeIfNotExists = true;
            scripter.Options.ScriptSchema = true;
            scripter.Options.ScriptData = true;

            foreach (Table table in blueprintDB.Tables)
            {
                if (table.IsSystemObject)
                {
                    continue;
                }

                // EnumScript yields one string per statement. The strings are joined with blank
                // lines into the running result, and the whole text gathered so far is printed
                // after each table.
                foreach (string script in scripter.EnumScript(new Microsoft.SqlServer.Management.Sdk.Sfc.Urn[] { table.Urn }))
                    sql += script + "\n\n";
                Console.WriteLine(sql);
            }

            Console.WriteLine("Done!");
            // timeAttr stays empty, so the result just ends with two extra newlines.
            return (sql += ("\n\n" + timeAttr));
        }
        public string Import3603()
        {
            string ret = "";
            // The XML is read from a folder under the user's temp path; if the file is missing,
            // the method returns "" without touching the database.
            string dir = Path.GetTempPath() + @"\ValVue3ProjectXml";
            string xml = dir + @"\ValVue3ProjectXml_3_60_3.xml";
            if (File.Exists(xml))
            {
                string fdtXmlData = "";
                using (FileStream fileStream = File.OpenRead(xml))
                using (StreamReader streamReader = new StreamReader(fileStream, System.Text.Encoding.UTF8))
                {
                    fdtXmlData = streamReader.ReadToEnd();
                }
                // A file holding only whitespace also returns "", so "ok" means a file with
                // content was found.
                if (fdtXmlData.Trim().Equals(""))
                {
                    return "";
                }
                DataTable dt1 = ExecuteDataTable("select * from FFSVI.dbo.tblProjectXmlData", new SqlParameter[] { });
                // The file is inserted only when the table has no rows at all. If any row exists,
                // nothing is written, yet "ok" is still returned.
                if(dt1.Rows.Count == 0)
                {
                    // The update time comes from the local clock, and the second XML column is
                    // stored as an empty string.
                    SqlParameter[] paras = new SqlParameter[]
					{
					    new SqlParameter("@UpdateTime",DateTime.Now),
                        new SqlParameter("@ProjectName","ValVue3ProjectXml_3_60_3"),
                        new SqlParameter("@ProjectType","Restore"),
                        new SqlParameter("@FdtXmlData",fdtXmlData),
                        new SqlParameter("@ValVueXmlData","")
					};
                    ExecuteNonQuery(@"INSERT INTO[dbo].[tblProjectXmlData]([UpdateTime],[ProjectName],[ProjectType],[FdtXmlData],[ValVueXmlData])VALUES(@UpdateTime,@ProjectName,@ProjectType,@FdtXmlData,@ValVueXmlData)", paras);
                }
                ret = "ok";
            }
            return ret;
        }
        //执行SELECT语句, 并返回第一行第一列的数据
        //例如: select count(*) from t_user 
        public object ExecuteScalar(string sqlText, params SqlParameter[] parameters)
        {
            // Same per-call connection as ExecuteNonQuery. Returns the first column of the first
            // row, or null when the query returns no rows.
            using (SqlConnection conn = new SqlConnection(GetSqlConnectionString()))
            {
                using (SqlCommand cmd = conn.CreateCommand())
                {
                    conn.Open();
                    cmd.CommandText = sqlText;
                    cmd.Parameters.AddRange(parameters);
                    return cmd.ExecuteScalar();
                }
            }
        }

        //返回DataTable，执行一个select 语句, 将其结果封入DataTable
        //例如: select * from T_User
        public DataTable ExecuteDataTable(string sqlText, params SqlParameter[] parameters)
        {
            // The adapter opens and closes the connection itself during Fill, so there is no
            // explicit Open, and the returned table is detached from any connection.
            using (SqlDataAdapter adapter = new SqlDataAdapter(sqlText, GetSqlConnectionString()))
            {
                DataTable dt = new DataTable();
                adapter.SelectCommand.Parameters.AddRange(parameters);
                adapter.Fill(dt);
                return dt;
            }
        }

        //批量插入
        public void BulkInsert(DataTable table)
        {
            // TableName is required because it becomes the destination table on the server.
            if (string.IsNullOrEmpty(table.TableName))
                throw new Exception("DataTable.TableName属性不能为空");

            using (SqlBulkCopy bcp = new SqlBulkCopy(GetSqlConnectionString()))
            {
                bcp.DestinationTableName = table.TableName;
                // Maps each column by its own name, so the server table may order its columns
                // differently but must have every DataTable column under the same name.
                foreach (DataColumn column in table.Columns)
                {
                    bcp.ColumnMappings.Add(column.ColumnName, column.ColumnName);
                }
                bcp.WriteToServer(table);
                bcp.Close();

            }
        }

        //返回SqlDataReader，执行类似select * 的语句，它返回结果集. 最佳性能. 该方法不会关闭连接
        public SqlDataReader ExecuteReader(string sqlText, params SqlParameter[] parameters)
        {
            // CommandBehavior.CloseConnection ties this connection to the returned reader. The
            // caller owns the reader, and closing it is what closes the connection.
            SqlConnection conn = new SqlConnection(GetSqlConnectionString());//无法关闭的
            SqlCommand cmd = conn.CreateCommand();

            conn.Open();
            cmd.CommandText = sqlText;
            cmd.Parameters.AddRange(parameters);
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }


        //禁用外键约束
        public void NoCheckFkey(string table)
        {
            // The table name goes in as a parameter and is quoted inside T-SQL. For example,
            // "dbo.tblA" becomes "[dbo].[tblA]", while "tblA" has no second part, so ISNULL drops
            // the schema prefix and it becomes "[tblA]".
            SqlParameter[] parameters =  { 
                 new SqlParameter("@tablename",table),
            };
            // NOCHECK CONSTRAINT ALL disables the foreign key and check constraints on that table
            // until CheckFkey re-enables them.
            int cnt = ExecuteNonQuery(@"DECLARE @sql nvarchar(max) = N'alter table ' + ISNULL(QUOTENAME(PARSENAME(@tablename, 2)) + N'.', N'') + QUOTENAME(PARSENAME(@tablename, 1)) + N'  NOCHECK constraint all'; EXEC sp_executesql @sql", parameters);
            Console.WriteLine("No Check" + table + " Forgien key:" + cnt);
        }

        //生效外键约束
        public void CheckFkey(string table)
        {
            SqlParameter[] parameters =  { 
                 new SqlParameter("@tablename",table),
            };
            // Without WITH CHECK, re-enabling does not check the rows written while the
            // constraints were off.
            int cnt = ExecuteNonQuery(@"DECLARE @sql nvarchar(max) = N'alter table ' + ISNULL(QUOTENAME(PARSENAME(@tablename, 2)) + N'.', N'') + QUOTENAME(PARSENAME(@tablename, 1)) + N'  CHECK constraint all'; EXEC sp_executesql @sql", parameters);
            Console.WriteLine("Check" +table+ " Forgien key:" + cnt);
        }

        /// <summary>
        /// Plain text substitutions on a connection or sqlcmd string; input that lacks the tokens
        /// comes back unchanged.
        /// </summary>
        public string Get2014String(String str)
        {
            return str.Replace("ValVueServer2008", "ValVueDB2014").Replace("<sa-password-2008>", "<sa-password-2014>");
        }
        /// <summary>
        /// Used by GetSqlConnectionString; it differs from Get2014String only in the password it
        /// writes.
        /// </summary>
        public string Get2014StrongString(String str)
        {
            return str.Replace("ValVueServer2008", "ValVueDB2014").Replace("<sa-password-2008>", "<sa-password-2014-strong>");
        }

        /// <summary>
        /// Reverses the substitutions of Get2014String.
        /// </summary>
        public string Get2008String(String str)
        {
            return str.Replace("ValVueDB2014", "ValVueServer2008").Replace("<sa-password-2014>", "<sa-password-2008>");
        }
        //从部署文件中产生建库脚本
        public void CreateDBScript()
        {
            // Creates the output folder so the StreamWriter below can open files in it.
            if (!Directory.Exists(".\\db\\bin"))
                Directory.CreateDirectory(".\\db\\bin");

            // Each subfolder of .\db\3.1 yields one combined script. If .\db\3.1 is missing,
            // EnumerateDirectories throws.
            IEnumerable<string> dirs = Directory.EnumerateDirectories(".\\db\\3.1");
            foreach (string dir in dirs)
            {
                string sql = "";
                FileInfo fi = new FileInfo(dir + "\\UpgradeDB.sql");
                if (fi.Exists)
                {
                    sql += fi.OpenText().ReadToEnd();
                }

                // fi now points at Metadata.sql in the same folder, so fi.Directory.Name below is
                // that folder's name whether or not either file exists.
                fi = new FileInfo(dir + "\\Metadata.sql");
                if (fi.Exists)
                {
                    sql += fi.OpenText().ReadToEnd();
                }

                // A folder .\db\3.1\3.1.2 gives .\db\bin\3.1.2.sql. This local hides the
                // sqlVersion field inside the loop.
                string sqlVersion = fi.Directory.Name;
                if (!string.IsNullOrEmpty(sql))
                {
                    // Opened with append false, so an existing output file is overwritten; a
                    // folder with neither script writes nothing.
                    StreamWriter sw = new StreamWriter(".\\db\\bin\\" + sqlVersion + ".sql", false);

                    try
                    {
                        sw.WriteLine(sql);
                        sw.Flush();
                    }
                    catch (Exception ex)
                    {
                        // A write failure ends the whole method, so later folders are not
                        // processed.
                        Console.WriteLine(ex.Message);
                        return;
                    }
                    finally
                    {
                        sw.Close();
                    }
                }
            }
        }

        /// <summary>
        /// 封装升级过程，防止方法名冲突
        /// </summary>
        public void InstallDBWrapper()
        {
            // May prompt for the sa password when neither integrated security nor the stored sa
            // password opens a connection.
            ConnectionType type = GetCurDBConnectionType();

            if (type == ConnectionType.None)
            {
                Console.WriteLine("Cannot upgrade DB because the password is not correct.");
                Console.Write("Please enter any key to continue...");
                return;
            }
            // An empty result means the version could not be read, for example when there is no
            // database or no row.
            string curDBVersion = ReadCurDBVersion(type);

            // A file counts as a version only if every dot-split part of its name parses as a
            // short. For example, "3.60.3.sql" counts, while "DropDB.sql" and "FFSVI.sql" do not.
            IEnumerable<string> query = Directory.GetFiles(".", "*.sql");
            string[] allDB = query.Select<string, string>((f) => Path.GetFileNameWithoutExtension(f))
                .Where((n) => n.Split('.').All((p) => { short v; return short.TryParse(p, out v); })).ToArray();
            // Comparer orders the names numerically part by part, so "3.9" comes before "3.10".
            Array.Sort(allDB, new Comparer());

            // The stored version must equal a file name exactly. A non-empty version with no
            // matching file stops the upgrade, while an empty one leaves the index at -1, so the
            // loop starts at the first file.
            int curDBIndex = Array.IndexOf(allDB, curDBVersion);
            if (curDBIndex == -1 && !string.IsNullOrWhiteSpace(curDBVersion))
                return;

            // Every file after the current version runs once, in ascending order.
            for (int i = curDBIndex + 1; i < allDB.Length; i++)
            {
                if (sqlVersion == "2008")
                {
                    if (allDB[i].IndexOf("3.0") >= 0)
                    {
                        // The file name passed here is only checked for existence; the command
                        // built in InstallDB derives the same name from the version.
                        InstallDB(allDB[i], allDB[i] + ".sql", type);
                        Console.WriteLine("Import:" + allDB[i]);
                    }
                }
                else
                {
                    if (allDB[i].IndexOf("3.0") < 0)
                    {
                        InstallDB(allDB[i], allDB[i] + ".sql", type);
                        Console.WriteLine("Import:" + allDB[i]);
                    }
                }

            }
        }
        public void InstallDB2014()
        {

            // Uses the SA strings directly, without testing a connection first.
            InstallDB("FFSVI", "FFSVI.sql", ConnectionType.SA);
        }

        /// <summary>
        /// 调用SQLCMD安装数据库
        /// </summary>
        public void InstallDB(string version, string sqlFile, ConnectionType type)
        {
            Console.WriteLine("Install database {0}", version);
            Console.WriteLine("sqlFile:" + sqlFile);
            if (!File.Exists(sqlFile))
            {
                Console.WriteLine("Database script file {0} does not exist!", sqlFile);
                Console.Write("Please enter any key to continue...");
                return;
            }

            // With None, this is empty; with a Manual type that was not yet resolved, it is null.
            // Either way the arguments then hold just the script name.
            string cmdString = GetSqlCmdString(type);
            // For version "3.60.3", this appends "3.60.3.sql" after "-i .\", so the script is read
            // from the working directory.
            string sqlCmdText = cmdString + version + ".sql";
            try
            {
                Process sqlCmd = new Process();
                sqlCmd.StartInfo.FileName = "sqlcmd";
                sqlCmd.StartInfo.Arguments = sqlCmdText;
                sqlCmd.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                sqlCmd.Start();
                // Blocks until sqlcmd ends. Its exit code and output are not read, and the catch
                // covers only failures to start or wait on the process.
                sqlCmd.WaitForExit();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Install ValVue Database Failed.Cause By:" + ex.Message);
                Console.Write("Please enter any key to continue...");
                return;
            }
        }
        /// <summary>
        /// 卸载数据库.使用当前数据库的SA账号
        /// </summary>
        public void DropDB()
        {

            ConnectionType type = GetCurDBConnectionType();

            if (type == ConnectionType.None)
            {
                Console.WriteLine("Current DB cannot be dropped because the password is not correct.");
                return;
            }

            // The connection string follows the resolved type, so a typed password is used when
            // that was the login that worked.
            string connString = GetConnectionString(type);
            SqlConnection conn = new SqlConnection(connString);
            SqlDataReader reader = null;
            try
            {
                conn.Open();
                // The whole file goes to the server as one command text through SqlCommand, not
                // through sqlcmd as in InstallDB.
                string sql = File.OpenText(".\\DropDB.sql").ReadToEnd();
                SqlCommand cmd = new SqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
                Console.WriteLine("The database was removed from this computer.");
                Console.WriteLine("You should run RepairDB.BAT file to create a new ValVue3 database.");
                Console.WriteLine();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Drop ValVue Database Failed.Cause By:" + ex.Message);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }

                if (conn != null)
                {
                    conn.Close();
                }
            }
        }
        /// <summary>
        /// Same flow as DropDB, but it runs DropDB2014.sql from the working directory.
        /// </summary>
        public void DropDB2014()
        {

            ConnectionType type = GetCurDBConnectionType();

            if (type == ConnectionType.None)
            {
                Console.WriteLine("Current DB cannot be dropped because the password is not correct.");
                return;
            }

            string connString = GetConnectionString(type);
            SqlConnection conn = new SqlConnection(connString);
            SqlDataReader reader = null;
            try
            {
                conn.Open();
                string sql = File.OpenText(".\\DropDB2014.sql").ReadToEnd();
                SqlCommand cmd = new SqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
                Console.WriteLine("The database was removed from this computer.");
                Console.WriteLine("You should run RepairDB.BAT file to create a new ValVue3 database.");
                Console.WriteLine();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Drop ValVue Database Failed.Cause By:" + ex.Message);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }

                if (conn != null)
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Same flow as DropDB for any script path; a missing file raises inside the try and is
        /// printed.
        /// </summary>
        public void ExeFileDB2014(string filePath)
        {

            ConnectionType type = GetCurDBConnectionType();

            if (type == ConnectionType.None)
            {
                Console.WriteLine("the password is not correct.");
                return;
            }

            string connString = GetConnectionString(type);
            SqlConnection conn = new SqlConnection(connString);
            SqlDataReader reader = null;
            try
            {
                conn.Open();
                string sql = File.OpenText(filePath).ReadToEnd();
                SqlCommand cmd = new SqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
                Console.WriteLine("ExeFile success:"+ filePath);
                Console.WriteLine();
            }
            catch (Exception ex)
            {
                Console.WriteLine("ExeFile Failed.Cause By:" + ex.Message);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }

                if (conn != null)
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Manual returns null until GetCurDBConnectionType has stored the typed-password string;
        /// None and undefined values give an empty string.
        /// </summary>
        public string GetConnectionString(ConnectionType type)
        {
            switch (type)
            {
                case ConnectionType.Integrated:
                    return IntegratedConnectionString;
                case ConnectionType.SA:
                    return SAConnectionString;
                case ConnectionType.Manual:
                    return manualConnectionString;
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Mirrors GetConnectionString for the sqlcmd argument prefixes, with the same null and
        /// empty cases.
        /// </summary>
        public string GetSqlCmdString(ConnectionType type)
        {
            switch (type)
            {
                case ConnectionType.Integrated:
                    return IntegratedSqlCmdString;
                case ConnectionType.SA:
                    return SASqlCmdString;
                case ConnectionType.Manual:
                    return manualCmdString;
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// 判断当前目录实例是否是老实例MSSQLSERVER
        /// </summary>
        public Boolean isTestSQLInstance()
        {
            // Called for its string rewrites. The test then opens the catalog-free sa string, so
            // true means the instance accepts sa, not that the database exists.
            GetSqlConnectionString();
            SqlConnection conn = new SqlConnection(TestSAConnectionString);
            SqlDataReader reader = null;
            try
            {
                conn.Open();
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// 判断当前目录实例上是否存在FFSVI数据
        /// </summary>
        public Boolean isDatabaseExist()
        {
            // True only when the catalog-bound sa login opens and the version query returns at
            // least one row; any error, including a missing database or table, gives false.
            SqlConnection conn = new SqlConnection(GetSqlConnectionString());
            SqlDataReader reader = null;
            try
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand("select * from FFSVI.dbo.tblValVueVersion", conn);
                reader = cmd.ExecuteReader();

                if (!reader.Read())
                {
                    return false;
                }

                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
            finally
            {
                if (reader != null)
                    reader.Close();

                conn.Close();
            }

        }

        /// <summary>
        /// 判断当前数据库是实例上0-8迁移到2014数据库,得sa或vv3密码修改为新的强密码
        /// </summary>
        public Boolean is2008Transfered()
        {
            bool ret = false;
            ConnectionType type = GetCurDBConnectionType();
            // A None type makes ReadCurDBVersion return an empty string, which leads to false.
            string curDBVersion = ReadCurDBVersion(type);
            if (curDBVersion.IndexOf("3.5") >= 0)
            {
                return true;
            }
            return ret;
        }

        /// <summary>
        /// 设置当前数据库迁移标识
        /// </summary>
        public void SetTransfered()
        {
            // Updates every row of the version table in the connection's catalog to the value
            // is2008Transfered looks for.
            SqlParameter[] parameters =  { 
                new SqlParameter("@version","3.5.0.0"),
            };
            ExecuteNonQuery("UPDATE [dbo].[tblValVueVersion] SET Version = @version", parameters);
            Console.WriteLine("Current DB 2008 migrated to 2014");
        }

        /// <summary>
        /// 回滚3.5迁移2008.非迁移要求的最低版本.回滚后重装
        /// </summary>
        public void SetNonTransfered()
        {
            SqlParameter[] parameters =  { 
                new SqlParameter("@version","3.0.0.11"),
            };
            ExecuteNonQuery("UPDATE [dbo].[tblValVueVersion] SET Version = @version", parameters);
            Console.WriteLine("Current DB 2008 restore to Non-migration.");
        }

        //提示输入密码
        public String GetPassword()
        {
            Console.Write("Please input sa password for SQL Server " + sqlVersion + ":");

            string pwd = string.Empty;
            ConsoleKeyInfo key;
            do
            {
                // ReadKey(true) suppresses the echo; one '*' is written for each accepted
                // character.
                key = Console.ReadKey(true);

                // Enter ends input, while Backspace, Escape, Tab and keys with no character are
                // ignored rather than editing the text, so a mistyped character stays in the
                // password.
                if
                (
                    key.Key != ConsoleKey.Enter &&
                    key.Key != ConsoleKey.Backspace &&
                    key.Key != ConsoleKey.Escape &&
                    key.Key != ConsoleKey.Tab &&
                    key.KeyChar != 0
                )
                {
                    pwd += key.KeyChar;
                    Console.Write('*');
                }
            } while (key.Key != ConsoleKey.Enter);
            Console.WriteLine();
            return pwd;
        }

        //判断当前SA密码是否正确
        private ConnectionType GetCurDBSAType()
        {
            // Used when the database check fails: if the catalog-free sa login opens, this gives
            // SA, and anything else gives None.
            SqlConnection conn = new SqlConnection(TestSAConnectionString);
            try
            {
                conn.Open();
                conn.Close();
                return ConnectionType.SA;
            }
            catch
            {
                return ConnectionType.None;
            }
        }

        //获取当前数据库安装时使用的连接方式
        private ConnectionType GetCurDBConnectionType()
        {
            // isDatabaseExist connects with the catalog-bound sa string, so the tries below are
            // reached only after that string has opened and found a version row.
            if (!isDatabaseExist())
                return GetCurDBSAType();


            // Integrated security is tried first, then the stored sa password, then a typed one.
            SqlConnection conn = new SqlConnection(IntegratedConnectionString);

            try
            {
                conn.Open();
                conn.Close();
                return ConnectionType.Integrated;
            }
            catch
            {
                try
                {
                    conn = new SqlConnection(SAConnectionString);
                    conn.Open();
                    conn.Close();
                    return ConnectionType.SA;
                }
                catch
                {
                    // This is the only place that prompts. A wrong password returns None with no
                    // retry.
                    string pwd = GetPassword();
                    string testConnString = string.Format(SAManualConnectionString, pwd);
                    try
                    {
                        conn = new SqlConnection(testConnString);
                        conn.Open();
                        conn.Close();
                        // Stores both manual strings from the same password for later calls to
                        // GetConnectionString and GetSqlCmdString.
                        manualConnectionString = string.Format(SAManualConnectionString, pwd);
                        manualCmdString = string.Format(SAManualCmdString, pwd);
                        return ConnectionType.Manual;
                    }
                    catch
                    {
                        return ConnectionType.None;
                    }
                }
            }
        }

        private string ReadCurDBVersion(ConnectionType type)
        {
            string connString = GetConnectionString(type);
            SqlConnection conn = new SqlConnection(connString);
            SqlDataReader reader = null;
            string curDBVersion = "";
            try
            {
                conn.Open();
                // Reads column 0 of the first row as a string. No row, a null or non-string value,
                // or a failed connection leaves "" because every exception is swallowed.
                SqlCommand cmd = new SqlCommand("select * from FFSVI.dbo.tblValVueVersion", conn);
                reader = cmd.ExecuteReader();
                reader.Read();
                curDBVersion = (string)reader[0];

                Console.WriteLine("Current DB Version {0}", curDBVersion);
            }
            catch
            {
            }
            finally
            {
                if (reader != null)
                    reader.Close();

                if (conn != null)
                    conn.Close();
            }

            return curDBVersion;
        }

        /// <summary>
        /// Compares dotted version names part by part as 16-bit numbers, over the longer part
        /// count.
        /// </summary>
        public class Comparer : IComparer<string>
        {
            public int Compare(string s1, string s2)
            {
                try
                {
                    string[] tmp1 = s1.Split('.');
                    string[] tmp2 = s2.Split('.');

                    int count = Math.Max(tmp1.Length, tmp2.Length);
                    for (int i = 0; i < count; i++)
                    {
                        // A missing part sorts first. Numeric parts sort before non-numeric
                        // parts, which compare ordinally.
                        if (i >= tmp1.Length)
                            return -1;
                        if (i >= tmp2.Length)
                            return 1;
                        short v1, v2;
                        bool n1 = short.TryParse(tmp1[i], out v1);
                        bool n2 = short.TryParse(tmp2[i], out v2);
                        if (n1 != n2)
                            return n1 ? -1 : 1;
                        if (!n1)
                        {
                            int c = string.CompareOrdinal(tmp1[i], tmp2[i]);
                            if (c != 0)
                                return c;
                        }
                        else if (v1 > v2)
                            return 1;
                        else if (v1 < v2)
                            return -1;
                    }
                }
                catch
                {
                }

                // Reached when every part matches and both names have the same part count.
                return 0;
            }
        }
    }
}

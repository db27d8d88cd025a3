/*
 * Parses command-line switches into action flags, then runs the chosen actions in a fixed order
 * against two SqlHelper instances, one built with "2008" and one with "2014Strong". With no
 * arguments it only runs the instance check on the 2014 helper and prints a message if that check
 * fails. The /T switch drives the migration. It lists the user tables of the 2008 database and
 * copies each table's rows into the same-named 2014 table by truncate then bulk insert, skipping a
 * fixed set of names. It then prints row counts from both sides and records the transfer. The
 * process returns 1 when the action chain runs to its end, and 0 on an early stop or an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using Microsoft.SqlServer.Management;
using Microsoft.SqlServer.Management.Sdk.Sfc;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;
using System.Data.SqlClient;
using System.IO;
namespace VV3DBUpgradeUtil
{
    class Program
    {
        /// <summary>
        /// Wraps a name in square brackets and doubles any closing bracket inside it, so the name
        /// is read as one identifier when spliced into SQL text; for example a]b becomes [a]]b].
        /// Table names cannot be passed as SqlParameters, which is why the queries below
        /// concatenate this result.
        /// </summary>
        static string QuoteTableName(string name)
        {
            return "[" + name.Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Returns 1 once the flag-driven steps finish, and 0 when a step returns early or an
        /// exception reaches the outer catch.
        /// </summary>
        static int Main(string[] args)
        {
            try
            {
                // Both helpers are created before any switch is read, so every run builds them
                // even if only one is used.
                SqlHelper SH2008 = new SqlHelper("2008");
                SqlHelper SH2014 = new SqlHelper("2014Strong");
                // Create database script
                bool isActionCreateDB = false;
                // Install DB Wraper
                bool isActionInstallDB = false;
                 // Drop Current Database
                bool isActionDropDB = false;
                // Target MS SQL 2014
                bool isActionDropDB2014 = false;
                // Check Database Status
                bool isActionStatus = false;
                // Set by /R; leads to SetNonTransfered on the 2008 helper.
                bool isActionSetNonTransfered = false;
                // Test SQL instance
                bool isActionCheckDBStatus = true;
                // Execute SQL file on 2014
                bool isActionFileDB2014 = false;
                // Dump database
                bool isActionDumpDB = false;
                // Import 3603
                bool isActionImport3603 = false;
                // Holds the argument that follows /F, and stays empty unless /F is given.
                string strDB2014BigSQLFile = "";
                if (args.Length > 0)
                {
                    // Any argument turns off the default instance check, so that check runs only
                    // for a bare invocation; unknown switches match no case and are ignored.
                    isActionCheckDBStatus = false;
                    for (int i = 0; i < args.Length; i++)
                    {
                        // Matching ignores case and accepts either a / or a - prefix. Flags
                        // accumulate, so switches combine; for example /D /2014 /I drops and then
                        // reinstalls through the 2014 helper.
                        switch (args[i].ToUpperInvariant().Trim())
                        {
                            case "/C":
                            case "-C":
                                isActionCreateDB = true;
                                break;
                            case "/I":
                            case "-I":
                                isActionInstallDB = true;
                                break;
                            case "/D":
                            case "-D":
                                isActionDropDB = true;
                                break;
                            // Same effect as giving /D and /2014 together.
                            case "/D2014":
                            case "-D2014":
                                isActionDropDB2014 = true;
                                isActionDropDB = true;
                                break;
                            // Only selects the 2014 helper for the later drop and install steps;
                            // given alone it triggers no action.
                            case "/2014":
                            case "-2014":
                                isActionDropDB2014 = true;
                                break;
                            case "/T":
                            case "-T":
                                isActionStatus = true;
                                break;
                            case "/R":
                            case "-R":
                                isActionSetNonTransfered = true;
                                break;
                            case "/F":
                            case "-F":
                                isActionFileDB2014 = true;
                                // Takes the next argument as the file path. The loop does not skip
                                // that argument, so it is also matched against the switch cases.
                                strDB2014BigSQLFile = args[i + 1];
                                break;
                            case "/DUMP":
                            case "-DUMP":
                                isActionDumpDB = true;
                                break;
                            case "/IMPORT3603":
                            case "-IMPORT3603":
                                isActionImport3603 = true;
                                break;
                        }
                    }
                }
                // Import runs alone: it returns 0 before any other flag is examined, and its
                // result string is not used.
                if (isActionImport3603) {
                    string s3603 = SH2014.Import3603();
                    return 0;
                }
                if (isActionDumpDB)
                {
                    string sDump = SH2014.DumpDatabase();
                    // The second StreamWriter argument is append = true, so each dump is added to
                    // the end of ValVue_DB_Export.sql in the working directory. Unlike the import,
                    // the run continues to the remaining actions afterwards.
                    using (StreamWriter outfile = new StreamWriter("ValVue_DB_Export.sql", true))
                    {
                        outfile.Write(sDump);
                    }

                }
                // True only when no arguments were given; a failed check ends the run with 0.
                if (isActionCheckDBStatus)
                {
                    if (!SH2014.isTestSQLInstance())
                    {
                        System.Console.WriteLine("VALVUEDB2014 is not running");
                        return 0;
                    }
                }
                // The remaining steps run in this fixed order: create script, drop, execute file,
                // install, reset flag, then status and migration. A combined run such as /D /I
                // therefore drops before it installs.
                if (isActionCreateDB)
                {
                    SH2008.CreateDBScript();
                }
                // The 2014 flag picks exactly one of the two helpers for the drop; the same
                // pairing repeats for the install below.
                if (isActionDropDB && isActionDropDB2014)
                {
                    SH2014.DropDB2014();
                }
                if (isActionDropDB && !isActionDropDB2014)
                {
                    SH2008.DropDB();
                }
                if (isActionFileDB2014)
                {
                    // Runs the file named after /F through the 2014 helper.
                    SH2014.ExeFileDB2014(strDB2014BigSQLFile);
                }
                if (isActionInstallDB && !isActionDropDB2014)
                {
                    System.Console.WriteLine("MS SQL 2008");
                    SH2008.InstallDBWrapper();
                }
                if (isActionInstallDB && isActionDropDB2014)
                {
                    System.Console.WriteLine("MS SQL 2014");
                    SH2014.InstallDBWrapper();
                }
                if (isActionSetNonTransfered)
                {
                    SH2008.SetNonTransfered();
                }
                if (isActionStatus)
                {
                    bool existDB2008 = SH2008.isDatabaseExist();
                    bool existDB2014 = SH2014.isDatabaseExist();
                    System.Console.WriteLine("MS Sql 2008 Installed..." + existDB2008.ToString());
                    System.Console.WriteLine("MS Sql 2014 Installed..." + existDB2014.ToString());
                    // XType U selects user tables, and ORDER BY makes every listing walk the
                    // tables in name order.
                    string strXtableSql = "SELECT Name FROM SysObjects Where XType=@XType ORDER BY Name";
     
                    if (existDB2008)
                    {
                        // A 2008 database already marked as transferred ends the run with 0 before
                        // any copy. Otherwise the 2008 wrapper runs first, and the copy follows
                        // only if the 2014 database exists too.
                        if (SH2008.is2008Transfered())
                        {
                            System.Console.WriteLine("MS SQL 2008 has been migrated.");
                            return 0;
                        }
                        else
                        {
                            System.Console.WriteLine("MS SQL 2008 Upgrade");
                            SH2008.InstallDBWrapper();
                        }
                    }
                    if (existDB2008 && existDB2014)
                    {
                        System.Console.WriteLine("MS SQL 2008 migration database to MS SQL 2014");
                        // Check MS SQL 2008 tables and rows
                        SqlDataReader sdr2008;
                        SqlDataReader sdr2014;
                        // A SqlParameter cannot sit in two SqlParameterCollections at once, which
                        // is why each query below is given newly created parameters.
                        SqlParameter[] spXtable = new SqlParameter[] { new SqlParameter("@XType", (object)"U") };
                        DataTable dt = new DataTable();
                        // Stays true unless a table's truncate or bulk insert fails, and it gates
                        // marking the 2008 side as transferred.
                        bool isAllTransfered = true;
                        System.Console.WriteLine("----------------Check MS SQL 2008 Database Start-----------------------------");
                        if (existDB2014)
                        {
                            // This first pass only prints the row count of each 2008 table; it
                            // changes nothing.
                            sdr2008 = SH2008.ExecuteReader(strXtableSql, spXtable);
                            while (sdr2008.Read())
                            {
                                string strTable = sdr2008.GetString(0);
                                // With @tableName set to 1 the filter 1=@tableName is true for
                                // every row, so the whole table is returned; the parameter holds a
                                // value, not the table name.
                                string sql = "select * from " + QuoteTableName(strTable) + " where 1=@tableName";
                                SqlParameter[] p = new SqlParameter[] { new SqlParameter("@tableName", (object)(1)) };
                                dt = SH2008.ExecuteDataTable(sql, p);
                                System.Console.WriteLine("MS Sql 2008 ...Rows..." + dt.Rows.Count + "...Table:" + strTable);
                            }
                        }
                        System.Console.WriteLine("----------------Check MS SQL 2014 Database End-----------------------------");
                        // BulkCopy Table
                        System.Console.WriteLine("----------------Migration MS SQL 2008-2014 Database Start-----------------------------");
                        spXtable = new SqlParameter[] { new SqlParameter("@XType", (object)"U") };
                        if (existDB2008)
                        {
                            sdr2008 = SH2008.ExecuteReader(strXtableSql, spXtable);
                            while (sdr2008.Read())
                            {
                                string strTable = sdr2008.GetString(0);
                                string sql = "select * from " + QuoteTableName(strTable) + " where 1=@tableName";
                                SqlParameter[] p = new SqlParameter[] { new SqlParameter("@tableName", (object)(1)) };
                                // Loads every row of the table into memory as a DataTable before
                                // copying.
                                dt = SH2008.ExecuteDataTable(sql, p);
                                System.Console.WriteLine("MS Sql 2008 ...Rows..." + dt.Rows.Count + "...Table:" + strTable);
                                // Tables named here are left out of the copy. The dictionary
                                // serves as a name set with the default case-sensitive comparer,
                                // so a table listed with different casing would still be copied.
                                Dictionary<string, string> kTable = new Dictionary<string, string>();
                                kTable.Add("tblAuditTrail", "tblAuditTrail");
                                kTable.Add("tblValVueVersion", "tblValVueVersion");
                                kTable.Add("tblDeviceType", "tblDeviceType");
                                kTable.Add("tblDeviceClassification", "tblDeviceClassification");
                                kTable.Add("tblDeviceVendor", "tblDeviceVendor");
                                kTable.Add("tblDTMInfo", "tblDTMInfo");
                                kTable.Add("tblDTMType", "tblDTMType");
                                kTable.Add("tblDeviceTypeReassignment", "tblDeviceTypeReassignment");
                                kTable.Add("tblDataSetFormat", "tblDataSetFormat");
                                kTable.Add("tblDTMCatalog", "tblDTMCatalog");
                                kTable.Add("tblDTMModificationFlag", "tblDTMModificationFlag");
                                kTable.Add("tblDeviceIdentification", "tblDeviceIdentification");
                                kTable.Add("tblSupportedProtocols", "tblSupportedProtocols");
                                kTable.Add("tblSupportedDataSetFormats", "tblSupportedDataSetFormats");
                                kTable.Add("tblRequiredProtocols", "tblRequiredProtocols");

                                // A table is copied only if it has at least one row and is not in
                                // the set. An empty source table is reported as not imported, and
                                // its 2014 counterpart keeps whatever rows it had.
                                if (dt.Rows.Count > 0 && !kTable.ContainsKey(strTable) )
                                {
                                    if (existDB2014)
                                    {
                                        System.Console.WriteLine("Table:[" + strTable + "] transfer start...");
                                        // The DataTable carries the source table's name when it is
                                        // handed to BulkInsert.
                                        dt.TableName = strTable;
                                        System.Console.WriteLine("Table:[" + dt.TableName + "] transfer loading...");
                                        string sqlTruncate = "truncate table " + QuoteTableName(strTable);
                                        bool isTruncated = true;
                                        try
                                        {
                                            // The truncate statement does not reference the
                                            // @tableName parameter it is given.
                                            SH2014.ExecuteNonQuery(sqlTruncate, new SqlParameter[] { new SqlParameter("@tableName", (object)(1)) });
                                        }
                                        catch (Exception ex)
                                        {
                                            // Truncate is refused while foreign keys reference the
                                            // table. The retry first calls NoCheckFkey on it. If
                                            // the retry fails too, the bulk insert is not run for
                                            // this table.
                                            System.Console.WriteLine("Table:[" + dt.TableName + "] truncate failed..." + ex.Message);
                                            try
                                            {
                                                SH2014.NoCheckFkey(strTable);
                                                SH2014.ExecuteNonQuery(sqlTruncate, new SqlParameter[] { new SqlParameter("@tableName", (object)(1)) });
                                            }
                                            catch (Exception) { isTruncated = false; }
                                        }
                                        try
                                        {
                                            // Throwing here sends a table whose truncate failed
                                            // twice through the same failure message and flag as a
                                            // failed bulk insert, so no rows are added on top of
                                            // existing ones.
                                            if (!isTruncated) throw new Exception("truncate failed");
                                            SH2014.BulkInsert(dt);
                                            System.Console.WriteLine("Table:[" + dt.TableName + "] transfer success...");
                                        }
                                        catch (Exception ex)
                                        {
                                            System.Console.WriteLine("Table:[" + dt.TableName + "] transfer failed..." + ex.Message);
                                            isAllTransfered = false;
                                        }
                                        try {
                                            // CheckFkey runs after each copy attempt, whether it
                                            // worked or not. Its errors are discarded so the loop
                                            // moves on to the next table.
                                            SH2014.CheckFkey(strTable);
                                        }
                                        catch{}
                                    }
                                }
                                else
                                {
                                    System.Console.WriteLine("Table:" + strTable + " not import");
                                }
                            }
                        }
                        System.Console.WriteLine("----------------Migration MS SQL 2008-2014 Database End-----------------------------");
                        // Check MS SQL 2014 tables and rows (again already migrated)
                        System.Console.WriteLine("----------------Check MS SQL 2014 after Migration-----------------------------");
                        spXtable = new SqlParameter[] { new SqlParameter("@XType", (object)"U") };
                        if (existDB2014)
                        {
                            // Third pass: for each 2014 user table, runs the same select on both
                            // databases and prints whether the row counts match.
                            sdr2014 = SH2014.ExecuteReader(strXtableSql, spXtable);
                            while (sdr2014.Read())
                            {
                                string strTable = sdr2014.GetString(0);
                                try
                                {
                                    string sql = "select * from " + QuoteTableName(strTable) + " where 1=@tableName";
                                    SqlParameter[] p = new SqlParameter[] { new SqlParameter("@tableName", (object)(1)) };
                                    dt = SH2014.ExecuteDataTable(sql, p);
                                    p = new SqlParameter[] { new SqlParameter("@tableName", (object)(1)) };
                                    DataTable dt2008 = SH2008.ExecuteDataTable(sql, p);
                                    // Status is True when the counts are equal, e.g. 120 and 120.
                                    // Excluded or empty source tables can show False because they
                                    // were not copied.
                                    System.Console.WriteLine("MS SQL 2008 Rows:" + dt2008.Rows.Count + "...MS SQL 2014 Rows:" + dt.Rows.Count + "...Table:" + strTable + "...Status:" + (dt2008.Rows.Count == dt.Rows.Count).ToString());
                                }
                                catch (Exception ex)
                                {
                                    // An exception from either query is printed with the table
                                    // name and the loop continues; the prompt is written, but no
                                    // key is read.
                                    System.Console.WriteLine(strTable + " Error :" + ex.Message);
                                    System.Console.Write("Please enter any key to continue...");
                                }
                            }
                        }
                        // The 2008 database is marked as transferred only when every table copy
                        // above worked, so a later run with /T repeats an incomplete migration.
                        // The 2014 mark is the version the wrapper below upgrades from.
                        if (isAllTransfered)
                            SH2008.SetTransfered();
                        // The 2014 side is marked and its wrapper runs even when some tables
                        // failed, unlike the conditional 2008 mark above.
                        SH2014.SetTransfered();
                        SH2014.InstallDBWrapper();

                    }
                    else
                    {
                        // Reached when either database is missing, so nothing is copied. Both
                        // messages use Write, so they can appear on one line.
                        if (!existDB2008)
                            System.Console.Write("MS SQL 2008 not installed...");
                        if (!existDB2014)
                            System.Console.Write("MS SQL 2014 not installed...");
                    }
                }
                // Reached after every selected action has run without an early return.
                return (1);
            }
            catch (Exception ex)
            {
                // Any exception not handled inside, such as /F given as the last argument, ends
                // the run here with its message and code 0. The prompt is printed, but no key is
                // read.
                System.Console.WriteLine(ex.Message);
                System.Console.Write("Please enter any key to continue...");
                return 0;
            }
        }
    }
}

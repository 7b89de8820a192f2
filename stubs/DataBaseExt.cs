// Stand-in for the maker's in-house MyLibrary.DataBaseExt, published nowhere: runs the parts' T-SQL
// on SQLite (Microsoft.Data.Sqlite), which stands in for SQL Server.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace MyLibrary
{
    public static class DataBaseExt
    {
        /// <summary>The default database for calls that name none; the caller sets it.</summary>
        public static String ConnectionString;

        public static DataTable SelectQueryData(String pSQL, SqlParameter[] pParameters)
        {
            return SelectQueryData(pSQL, pParameters, ConnectionString);
        }

        public static DataTable SelectQueryData(String pSQL, SqlParameter[] pParameters, String pConnectionString)
        {
            DataTable tmpTable = new DataTable();
            using (SqliteConnection tmpConnection = new SqliteConnection(pConnectionString))
            using (SqliteCommand tmpCommand = new SqliteCommand(ToSqlite(pSQL), tmpConnection))
            {
                foreach (SqlParameter tmpParameter in pParameters)
                    tmpCommand.Parameters.AddWithValue(tmpParameter.ParameterName, tmpParameter.Value ?? DBNull.Value);
                tmpConnection.Open();
                using (SqliteDataReader tmpReader = tmpCommand.ExecuteReader())
                    tmpTable.Load(tmpReader);
            }
            return tmpTable;
        }

        /// <summary>
        /// Rewrites, just before a statement runs, only the T-SQL that SQLite lacks.
        /// </summary>
        internal static String ToSqlite(String pSQL)
        {
            String tmpSQL = pSQL.Replace("TOP 100 PERCENT ", "").Replace("ISNULL(", "IFNULL(");
            tmpSQL = Regex.Replace(tmpSQL, @"\bDELETE\s+(\w+)\s+FROM\s+(\w+)\s+\1\b", "DELETE FROM $2 AS $1", RegexOptions.IgnoreCase);
            return Regex.Replace(tmpSQL, @"\bUPDATE\s+(\w+)\s+SET\b(.*?)\bFROM\s+(\w+)\s+\1\b", "UPDATE $3 AS $1 SET$2\n",
                RegexOptions.IgnoreCase | RegexOptions.Singleline);
        }
    }
}

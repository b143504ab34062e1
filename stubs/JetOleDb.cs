// Stand-in for the Jet OLE DB provider (Microsoft Access .mdb files), which exists only on Windows.
// It opens the "Data Source" file of a Jet connection string as an SQLite database through
// Mono.Data.Sqlite: backslashes become '/', and the database password is ignored.
using System;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Stubs
{
    public static class JetOleDb
    {
        /// <summary>Opens the file named by the connection string's Data Source.</summary>
        public static DbConnection Open(string jetConnectionString)
        {
            Match m = Regex.Match(jetConnectionString ?? "", @"Data Source\s*=\s*([^;]*)", RegexOptions.IgnoreCase);
            string file = m.Groups[1].Value.Trim().Replace('\\', '/');
            if (!System.IO.File.Exists(file))
                throw new System.IO.FileNotFoundException("数据文件不存在", file);
            SqliteConnection conn = new SqliteConnection("Data Source=" + file + ";Version=3;FailIfMissing=True");
            conn.Open();
            return conn;
        }
    }
}

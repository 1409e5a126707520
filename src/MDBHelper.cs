/*
 * Runs one SQL query on the template database and returns all its rows as a DataTable. The
 * database is template.db in the Edpslib folder that the path service reports. The standard given
 * to the constructor becomes the service's style folder.
 */
using System.Data;
using Microsoft.Data.Sqlite;

namespace SYVIVIO
{
    /// <summary>
    /// Reads the template database, an SQLite file here (Jet OLE DB does not exist under Mono).
    /// </summary>
    class MDBHelper
    {
        public string Standard
        {
            get { return standard; }
            set { standard = value; }
        }

        public MDBHelper(string arg)
        {
            Standard = arg;
        }

        private string standard = "";

        public DataTable GetDataTable(string sqlStr)
        {
            string sysPath = "Edpslib\\";
            string dbPath = "template.db";
            ZWPATHSERVICELib.ZWPath p = new ZWPATHSERVICELib.ZWPath();

            // The path ends in a separator, so appending the file name below gives
            // "<folder>/Edpslib/template.db".
            string path = p[sysPath];

            p.StyleDir = Standard;
            DataTable dt = new DataTable();
            using (SqliteConnection con = new SqliteConnection("Data Source=" + path + dbPath))
            {
                con.Open();
                SqliteCommand cmd = con.CreateCommand();
                cmd.CommandText = sqlStr;
                dt.Load(cmd.ExecuteReader());
            }
            return dt;
        }
    }
}

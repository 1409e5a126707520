/*
 * Runs SQL against temp.mdb, found under the folder the ZWPath service returns for Edpslib,
 * through one OleDb connection per instance, and keeps a static dictionary of DataTables by name.
 * CreateCommand opens the connection when needed. ExecuteNonQury closes it after each run, while
 * GetReader leaves closing to the returned reader. TableToMdb and GetDataTableByTableName only
 * store and fetch tables in memory, and every instance shares them.
 */
using System.Data.OleDb;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;

namespace SYVIVIO
{
    class TempHelper
    {
        /// <summary>
        /// Close sets this to null, so the next Open builds a fresh connection.
        /// </summary>
        private OleDbConnection con;

        public string Standard
        {
            get { return standard; }
            set { standard = value; }
        }

        public TempHelper(string arg)
        {
            Standard = arg;
        }

        private string standard = "";
        /// <summary>
        /// Static, so a table stored through one instance can be read through any other.
        /// </summary>
        static Dictionary <string, DataTable> dicTable = new Dictionary <string, DataTable>();

        
        private void Open()
        {
            string sysPath = "Edpslib\\";
            string mdbPath = "temp.mdb";
            ZWPATHSERVICELib.ZWPath p = new ZWPATHSERVICELib.ZWPath();

            string path = p[sysPath];

            p.StyleDir = Standard;
            string dsPath = path + mdbPath;

            // An existing connection is reused and reopened only if it is closed.
            if (con == null)
                con = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dsPath);
            if (con.State == ConnectionState.Closed)
                con.Open();
        }

        private OleDbCommand CreateCommand(string sqlStr)
        {
            Open();
            OleDbCommand cmd = new OleDbCommand();
            cmd.CommandType = CommandType.Text;
            cmd.CommandText = sqlStr;
            cmd.Connection = con;
            return cmd;
        }

        public bool ExecuteNonQury(string sqlStr)
        {
            OleDbCommand cmm = CreateCommand(sqlStr);
            int i;
            try
            {
                i = cmm.ExecuteNonQuery();
            }
            catch
            {
                cmm.Dispose();
                Close();
                throw;
            }
            // A count of 0 or -1 returns false, and any positive count returns true. Both paths
            // dispose the command and close the connection.
            if ((i == -1) | (i == 0))
            {
                cmm.Dispose();
                Close();
                return false;
            }
            else
            {
                cmm.Dispose();
                Close();
                return true;
            }
        }

        public DataTable GetDataTableByTableName(string tableName)
        {
            // Throws KeyNotFoundException if no table was stored under this exact name.
            return dicTable[tableName];
        }

        public OleDbDataReader GetReader(string sqlStr)
        {
            OleDbCommand cmd = CreateCommand(sqlStr);
            // The reader closes the shared connection when it is disposed, so the caller must
            // close it; the next Open call reopens that connection. A failed query releases both
            // the command and the connection here.
            try
            {
                return cmd.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                cmd.Dispose();
                Close();
                throw;
            }
        }

        private void Close()
        {
            if (con != null)
            {
                con.Close();
            }
            con = null;
        }

        public void TableToMdb(DataTable dt,string tableName)
        {
            // The indexer replaces any table already stored under the same name instead of
            // throwing.
            dicTable[tableName]=dt;
        }

        private string GetConnectString()
        {
            string sysPath = "Edpslib\\";
            string mdbPath = "temp.mdb";
            ZWPATHSERVICELib.ZWPath p = new ZWPATHSERVICELib.ZWPath();

            string path = p[sysPath];

            p.StyleDir = Standard;
            // Builds the same file path as Open but with the ACE 12.0 provider instead of Jet 4.0.
            return "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + path + mdbPath + ";";
        }

    }
}

/*
 * Tracks a failure count per barcode in an Access file under the working directory's Config\NGCode
 * folder. AddDatabase creates the file with one NGCode table of two text columns, and it must run
 * before the other methods, which open the same path. ADDDATA moves a barcode through stored
 * counts of 1 and 2 and then removes it. SelectData says whether a barcode may be fed in, and it
 * clears any positive count it finds.
 */
using System;
using System.IO;
using System.Data.OleDb;
namespace SLC1_N
{
    /// <summary>
    /// Holds no state: every member is static and rebuilds the same connection string from the
    /// current directory, so a change of working directory moves the database that all of them use.
    /// </summary>
    class NGDatabase
    {
        /// <summary>
        /// 如果数据库不存在，创建一个新的Access数据库
        /// </summary>
        public static void AddDatabase()
        {
            string path = System.Environment.CurrentDirectory + "\\Config\\NGCode\\CheckCode.mdb";
            // Runs only when the file is missing, so an existing database and its rows are left
            // untouched.
            if (!File.Exists(path))//是,不存在Access数据库
            {
                string strconn = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + System.Environment.CurrentDirectory + "\\Config\\NGCode\\CheckCode.mdb;";
                System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(strconn);
                string dirPath = System.Environment.CurrentDirectory + "\\Config\\NGCode\\";
                // The folder is created first so that the catalog can write the file into it.
                Directory.CreateDirectory(dirPath);//先创建文件夹
                ADOX.Catalog dbCreater = new ADOX.Catalog();
                dbCreater.Create(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + System.Environment.CurrentDirectory + "\\Config\\NGCode\\CheckCode.mdb;" + "Jet OLEDB:Engine Type=5;");
                conn.Open();
                try
                {
                    // Both columns are text, so a count is stored as a string such as "1" and
                    // parsed back by the other methods.
                    string  sqlTable = "CREATE TABLE NGCode ([条码] VarChar(50),[NG次数] VarChar(20))";
                    OleDbCommand cmdTable = new OleDbCommand(sqlTable, conn);
                    cmdTable.ExecuteNonQuery();
                }
                finally
                {
                    conn.Close();   // 建表失败时也关闭连接
                }
            }
        }

        /// <summary>
        /// Returns the count this call reaches. No row inserts "1" and returns 1. A stored "1"
        /// becomes "2" and returns 2. A stored "2" deletes the row and returns 3, so a fourth call
        /// starts again at 1. Any other stored number is returned unchanged, with no write.
        /// </summary>
        public static int ADDDATA(string NGCode)
        {
            string strconn = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + System.Environment.CurrentDirectory + "\\Config\\NGCode\\CheckCode.mdb;";
            System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(strconn);    //创建连接数据库对象conn
            conn.Open();
            //查询数据
            string m_SQLString = @"SELECT * FROM NGCode WHERE 条码=?";
            OleDbCommand m_OleDbCommand = new OleDbCommand(m_SQLString, conn);
            // A null barcode is matched as an empty string; OleDb binds each "?" by position, so
            // the parameter names play no part.
            m_OleDbCommand.Parameters.AddWithValue("@code", NGCode ?? string.Empty);
            OleDbDataReader objOleDbDataReader = m_OleDbCommand.ExecuteReader();
            string ngCountText = null;
            // If several rows share the barcode, the count of the last row read wins.
            while (objOleDbDataReader.Read())
            {
                ngCountText = Convert.ToString(objOleDbDataReader["NG次数"]); 
            }
            objOleDbDataReader.Close();
            conn.Close();
            if (string.IsNullOrEmpty(ngCountText))
            {
                //插入数据
                conn.Open();
                string m_InserString = @" INSERT INTO NGCode(条码, NG次数) VALUES(?, ?)";
                OleDbCommand m_OleDbInsertCommand = new OleDbCommand(m_InserString, conn);
                m_OleDbInsertCommand.Parameters.AddWithValue("@code", NGCode ?? string.Empty);
                m_OleDbInsertCommand.Parameters.AddWithValue("@count", 1.ToString());
                m_OleDbInsertCommand.ExecuteNonQuery();
                conn.Close();
                return 1;
            }
            else
            {
                // Throws a FormatException if the stored text is not a whole number.
                int ngCount = Convert.ToInt32(ngCountText);
                if (ngCount == 1)
                {
                    conn.Open();
                    string m_UpdateData = @" UPDATE NGCode SET NG次数=? where 条码=?";
                    OleDbCommand m_OleDbUpdateCommand = new OleDbCommand(m_UpdateData,conn);
                    // Added in the order the markers appear: the count for SET first, then the
                    // barcode for WHERE; swapping them would bind the wrong values.
                    m_OleDbUpdateCommand.Parameters.AddWithValue("@count", 2.ToString());
                    m_OleDbUpdateCommand.Parameters.AddWithValue("@code", NGCode ?? string.Empty);
                    m_OleDbUpdateCommand.ExecuteNonQuery();
                    conn.Close();
                    return 2;
                }
                else if (ngCount == 2)
                {
                    conn.Open();
                    //删除数据
                    string m_DELSQL = @"DELETE FROM NGCode WHERE 条码=?";
                    OleDbCommand m_OleDbCommand1 = new OleDbCommand(m_DELSQL, conn);
                    m_OleDbCommand1.Parameters.AddWithValue("@code", NGCode ?? string.Empty);
                    m_OleDbCommand1.ExecuteNonQuery();
                    conn.Close();
                    return 3;
                }
                else { return ngCount; }
            }
        }
        /// True 允许投料  false 是NG
        public static bool SelectData(string Code)
        {
            string strconn = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + System.Environment.CurrentDirectory + "\\Config\\NGCode\\CheckCode.mdb;";
            System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(strconn);
            conn.Open();
            //查询数据
            string m_SQLString = @"SELECT * FROM NGCode WHERE 条码=?";
            OleDbCommand m_OleDbCommand = new OleDbCommand(m_SQLString, conn);
            m_OleDbCommand.Parameters.AddWithValue("@code", Code ?? string.Empty);
            OleDbDataReader objOleDbDataReader = m_OleDbCommand.ExecuteReader();
            string ngCountText = null;
            while (objOleDbDataReader.Read())
            {
                ngCountText = Convert.ToString(objOleDbDataReader["NG次数"]);
            }
            objOleDbDataReader.Close();
            conn.Close();
            // No row, or an empty count, means the barcode has no recorded failures.
            if (string.IsNullOrEmpty(ngCountText))
            {
                return true;
            }
            else
            {
                int ngCount = Convert.ToInt32(ngCountText);
                // A positive count blocks the barcode once and deletes its row, so a second call
                // for the same barcode returns true. A count of zero or less passes with no write.
                if (ngCount > 0)
                {
                    conn.Open();
                    //删除数据
                    string m_DELSQL = @"DELETE FROM NGCode WHERE 条码=?";
                    OleDbCommand m_OleDbCommand1 = new OleDbCommand(m_DELSQL, conn);
                    m_OleDbCommand1.Parameters.AddWithValue("@code", Code ?? string.Empty);
                    m_OleDbCommand1.ExecuteNonQuery();
                    conn.Close();
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }
    }
}

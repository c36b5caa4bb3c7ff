// 替身（stand-in）：代替開發者框架 MyLibrary.DataBaseExt，SQL 經 TSql 改寫後在 SQLite 上執行。
using System;
using System.Data;
using System.Data.SqlClient;
using Core.DBHelper;
using Microsoft.Data.Sqlite;

namespace MyLibrary
{
    public static class DataBaseExt
    {
        // 資料庫連線字串，由啟動程式設定
        public static string ConnectionString { get; set; }

        // 執行 SELECT 或 UPDATE，傳回讀到的資料列（UPDATE 沒有）
        public static DataTable SelectQueryData(string pSQL, SqlParameter[] pParms)
        {
            var dt = new DataTable();
            using (var cn = new SqliteConnection(ConnectionString))
            using (SqliteCommand cmd = cn.CreateCommand())
            {
                cn.Open();
                cmd.CommandText = TSql.ToSqlite(pSQL);
                foreach (SqlParameter parm in pParms)
                    cmd.Parameters.AddWithValue(parm.ParameterName, parm.Value ?? DBNull.Value);
                using (SqliteDataReader rd = cmd.ExecuteReader())
                    dt.Load(rd);
            }
            return dt;
        }
    }
}

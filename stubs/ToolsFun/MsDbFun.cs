// 替身（stand-in）：代替開發者框架 ToolsFun.MsDbFun，只在 DAT 自己開的 SqlConnection 上執行，需要真正的 SQL Server。
using System;
using System.Data.SqlClient;

namespace ToolsFun
{
    public static class MsDbFun
    {
        // 在傳入的連線與交易上，把該年度那一筆的編號加 pStep 後傳回；該年度沒有資料時新增一筆，從 pStep 起算
        public static int GetDbTableYearInc(string pTable, string pYearField, int pYear, string pNoField, int pStep,
            bool pFlag, ref SqlConnection pConnection, ref SqlTransaction pTransaction)
        {
            using (var cmd = new SqlCommand("UPDATE " + pTable + " SET " + pNoField + " = " + pNoField + " + @step WHERE " + pYearField + " = @year;" +
                " SELECT " + pNoField + " FROM " + pTable + " WHERE " + pYearField + " = @year", pConnection, pTransaction))
            {
                cmd.Parameters.AddWithValue("@step", pStep);
                cmd.Parameters.AddWithValue("@year", pYear);
                object no = cmd.ExecuteScalar();
                if (no != null)
                    return Convert.ToInt32(no);
                cmd.CommandText = "INSERT INTO " + pTable + " (" + pYearField + ", " + pNoField + ") VALUES (@year, @step)";
                cmd.ExecuteNonQuery();
                return pStep;
            }
        }
    }
}

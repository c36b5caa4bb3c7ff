// 替身（stand-in）：SQL Server 無法在此取得，模組的 SQL 改在 SQLite 上執行。
// 只改寫本模組送出而 SQLite 沒有的 T-SQL 寫法：TOP n [PERCENT]、dbo.、ISNULL(、DELETE A FROM T A、
// UPDATE A SET ... FROM T A WHERE 與 UPDATE T SET ... FROM T AS A WHERE（都改成 UPDATE T AS A SET ... WHERE）。
using System.Text.RegularExpressions;

namespace Core.DBHelper
{
    internal static class TSql
    {
        public static string ToSqlite(string pSQL)
        {
            const RegexOptions ic = RegexOptions.IgnoreCase;
            string sql = Regex.Replace(pSQL, @"\bTOP\s+\d+(\s+PERCENT)?", "", ic);
            sql = Regex.Replace(sql, @"\bdbo\.", "", ic);
            sql = Regex.Replace(sql, @"\bISNULL\(", "IFNULL(", ic);
            sql = Regex.Replace(sql, @"\bDELETE\s+(\w+)\s+FROM\s+(\w+)\s+(?:AS\s+)?\1\b", "DELETE FROM $2 AS $1", ic);
            return Regex.Replace(sql, @"\bUPDATE\s+(\w+)\s+SET\b(.*?)\bFROM\s+(\w+)\s+(?:AS\s+)?(\w+)\s+WHERE\b", m =>
                m.Groups[1].Value == m.Groups[3].Value || m.Groups[1].Value == m.Groups[4].Value
                    ? "UPDATE " + m.Groups[3] + " AS " + m.Groups[4] + " SET" + m.Groups[2] + "WHERE"
                    : m.Value, ic | RegexOptions.Singleline);
        }
    }
}

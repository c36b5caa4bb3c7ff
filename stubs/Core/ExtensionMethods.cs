// 替身（stand-in）：代替開發者框架 Core.ExtensionMethods 的 SQL 字串擴充方法。
using System.Text.RegularExpressions;

namespace Core.ExtensionMethods
{
    public static class SqlStringExtensions
    {
        // pSELECT 取代 *，pWHERE（以 AND 開頭）放在 ORDER BY 之前（沒有就放最後），pORDER 取代 ORDER BY 的欄位
        public static string SelectExtension(this string pSQL, string pSELECT, string pWHERE, string pORDER)
        {
            string sql = pSQL;
            int star = sql.IndexOf('*');
            if (!string.IsNullOrEmpty(pSELECT) && star >= 0)
                sql = sql.Remove(star, 1).Insert(star, pSELECT);
            int order = sql.LastIndexOf("ORDER BY", System.StringComparison.OrdinalIgnoreCase);
            if (!string.IsNullOrEmpty(pORDER) && order >= 0)
                sql = sql.Substring(0, order) + "ORDER BY " + pORDER;
            if (!string.IsNullOrEmpty(pWHERE))
                sql = order >= 0 ? sql.Insert(order, pWHERE + "\n") : sql + "\n" + pWHERE;
            return sql;
        }

        // pWHERE（以 AND 開頭）接在最後
        public static string DeleteSqlExtension(this string pSQL, string pWHERE)
        {
            return string.IsNullOrEmpty(pWHERE) ? pSQL : pSQL + "\n" + pWHERE;
        }

        // pSET 接在 SET 的欄位之後（FROM 或 WHERE 之前），pWHERE（以 AND 開頭）接在最後
        public static string UpdateSqlExtension(this string pSQL, string pSET, string pWHERE)
        {
            string sql = pSQL;
            if (!string.IsNullOrEmpty(pSET))
            {
                Match end = Regex.Match(sql, @"\b(FROM|WHERE)\b", RegexOptions.IgnoreCase);
                sql = sql.Insert(end.Success ? end.Index : sql.Length, ", " + pSET + "\n");
            }
            return sql.DeleteSqlExtension(pWHERE);
        }
    }
}

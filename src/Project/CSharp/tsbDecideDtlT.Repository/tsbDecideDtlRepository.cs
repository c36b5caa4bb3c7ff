/*
 * Builds the SQL text for reading, adding, changing and removing rows of the tsbDecideDtl table,
 * as overrides of the generic ADO repository's SQL builders. The default select, the delete and
 * the update share one filter on five key columns: tsbYear, tsbApplyNo, tsbApplySeq, tsbDecideNo
 * and tsbDecideSeq. In that filter a null parameter switches that column's test off. The methods
 * keep no state and each returns a new string. The any-condition select, the delete and the update
 * pass their template, with the caller's fragments, to string extension methods for final
 * assembly.
 */
using System;
using System.Data.Common;
using Core.DBHelper;
using Core.Domain;
using Core.Repository;
using MyLibrary;

using tsbDecideDtlT.Domain;

namespace tsbDecideDtlT.Repository
{
    public class tsbDecideDtlRepository : GenericADORepository<tsbDecideDtl>, IDisposable
    {
        /// <summary>
        /// Both arguments go unchanged to the base class; this repository adds no connection
        /// handling of its own.
        /// </summary>
        public tsbDecideDtlRepository(string pConnectionString, string pProviderName)
            : base(pConnectionString, pProviderName)
        {
        }

        protected override string SelectSQL()
        {   // 取得預設的 Select SQL 命令
            // Each (column = @p OR @p IS NULL) test is skipped when its parameter is null, so
            // passing only @tsbApplyNo returns that apply number's rows across all years and
            // sequences. WHERE 1 = 1 lets every test start with AND. The ORDER BY sorts from the
            // broadest key to the finest, with year first and decide sequence last.
            string mSQL = "\r\nSELECT TOP 100 PERCENT *\r\n    FROM tsbDecideDtl A\r\n    WHERE 1 = 1\r\n" +
                "\t  AND (A.tsbDecideSeq = @tsbDecideSeq OR @tsbDecideSeq IS NULL)\r\n" +
                "AND (A.tsbApplyNo = @tsbApplyNo OR @tsbApplyNo IS NULL)\r\n" +
                "AND (A.tsbYear = @tsbYear OR @tsbYear IS NULL)\r\n" +
                "AND (A.tsbApplySeq = @tsbApplySeq OR @tsbApplySeq IS NULL)\r\n" +
                "AND (A.tsbDecideNo = @tsbDecideNo OR @tsbDecideNo IS NULL)\r\n" +
                "\r\n" +
                "    ORDER BY A.tsbYear ,A.tsbApplyNo ,A.tsbApplySeq ,A.tsbDecideNo, A.tsbDecideSeq   \r\n";
            return mSQL;
        }

        protected override string SelectAnySQL(string pSELECT, string pWHERE, string pORDER)
        {   // 取得任意條件的 Select SQL 命令
            // This template has no key filters, so every condition must come from pWHERE. The
            // template and the three caller fragments go to SelectExtension together, and its
            // result is returned.
            string mSQL = "\r\nSELECT TOP 100 PERCENT *\r\n    FROM tsbDecideDtl A\r\n    WHERE 1 = 1\r\n" +
                "    ORDER BY A.tsbYear ,A.tsbApplyNo ,A.tsbApplySeq ,A.tsbDecideNo, A.tsbDecideSeq  \r\n";
            return mSQL.SelectExtension(pSELECT, pWHERE, pORDER);
        }

        protected override string InsertSQL()
        {   // 取得 Insert SQL 命令
            // The statement lists 27 columns and 27 parameters in the same order, and the last
            // entry of each list has no comma. A column added here needs its parameter at the same
            // position in the VALUES list.
            string mSQL = "\r\nINSERT INTO tsbDecideDtl\r\n    (\r\n" +
                "tsbYear,\r\n" +
                "tsbApplyNo,\r\n" +
                "tsbApplySeq,\r\n" +
                "tsbDecideNo,\r\n" +
                "tsbDecideSeq,\r\n" +
                "tsbBgtKind,\r\n" +
                "tsbBgtYear,\r\n" +
                "tsbBgtMonth,\r\n" +
                "tsbPayeeKind,\r\n" +
                "tsbPayeeNo,\r\n" +
                "tsbPayeeName,\r\n" +
                "tsbOutlayYear,\r\n" +
                "tsbOutlayCode,\r\n" +
                "tsbBgtSourceCode,\r\n" +
                "tsbAccKind,\r\n" +
                "tsbBizCode,\r\n" +
                "tsbMoney,\r\n" +
                "tsbMoney1,\r\n" +
                "tsbMoneyTotal,\r\n" +
                "tsbMemo,\r\n" +
                "tsbContractDTime,\r\n" +
                "tsbPlanCode,\r\n" +
                "tsbBgtDepCode,\r\n" +
                "tsbHostName,\r\n" +
                "tsbCaseKind,\r\n" +
                "inspect,\r\n" +
                "tsbContractMoney\r\n" +
                "\t)\r\nVALUES\r\n    (\r\n" +
                "@tsbYear,\r\n" +
                "@tsbApplyNo,\r\n" +
                "@tsbApplySeq,\r\n" +
                "@tsbDecideNo,\r\n" +
                "@tsbDecideSeq,\r\n" +
                "@tsbBgtKind,\r\n" +
                "@tsbBgtYear,\r\n" +
                "@tsbBgtMonth,\r\n" +
                "@tsbPayeeKind,\r\n" +
                "@tsbPayeeNo,\r\n" +
                "@tsbPayeeName,\r\n" +
                "@tsbOutlayYear,\r\n" +
                "@tsbOutlayCode,\r\n" +
                "@tsbBgtSourceCode,\r\n" +
                "@tsbAccKind,\r\n" +
                "@tsbBizCode,\r\n" +
                "@tsbMoney,\r\n" +
                "@tsbMoney1,\r\n" +
                "@tsbMoneyTotal,\r\n" +
                "@tsbMemo,\r\n" +
                "@tsbContractDTime,\r\n" +
                "@tsbPlanCode,\r\n" +
                "@tsbBgtDepCode,\r\n" +
                "@tsbHostName,\r\n" +
                "@tsbCaseKind,\r\n" +
                "@inspect,\r\n" +
                "@tsbContractMoney\r\n" +
                "\t)\r\n";
            return mSQL;
        }

        protected override string DeleteSQL(string pWHERE)
        {   // 取得 Delete SQL 命令
            // This uses the same null-means-any filter as the default select. With all five key
            // parameters null, these conditions alone match every row of the table.
            string mSQL = "\r\nDELETE A\r\n    FROM tsbDecideDtl A\r\n    WHERE 1 = 1\r\n" +
                "\tAND (A.tsbDecideSeq = @tsbDecideSeq OR @tsbDecideSeq IS NULL)\r\n" +
                "AND (A.tsbApplyNo = @tsbApplyNo OR @tsbApplyNo IS NULL)\r\n" +
                "AND (A.tsbYear = @tsbYear OR @tsbYear IS NULL)\r\n" +
                "AND (A.tsbApplySeq = @tsbApplySeq OR @tsbApplySeq IS NULL)\r\n" +
                "AND (A.tsbDecideNo = @tsbDecideNo OR @tsbDecideNo IS NULL)\r\n" +
                "\r\n";
            // The template and the caller's pWHERE fragment go to DeleteSqlExtension, whose result
            // is returned as the command.
            return mSQL.DeleteSqlExtension(pWHERE);
        }

        protected override string UpdateSQL(string pSET, string pWHERE)
        {   // 取得 Update SQL 命令
            // UPDATE A with FROM tsbDecideDtl A is the SQL Server alias form. The key columns are
            // set from the same parameters that filter the rows, so a matched row keeps its
            // non-null key values. A null key parameter both drops that test and writes NULL into
            // that column.
            string mSQL = "\r\nUPDATE A\r\n    SET \r\n" +
                "tsbYear = @tsbYear,\r\n" +
                "tsbApplyNo = @tsbApplyNo,\r\n" +
                "tsbApplySeq = @tsbApplySeq,\r\n" +
                "tsbDecideNo = @tsbDecideNo,\r\n" +
                "tsbDecideSeq = @tsbDecideSeq,\r\n" +
                "tsbBgtKind = @tsbBgtKind,\r\n" +
                "tsbBgtYear = @tsbBgtYear,\r\n" +
                "tsbBgtMonth = @tsbBgtMonth,\r\n" +
                "tsbPayeeKind=@tsbPayeeKind,\r\n" +
                "tsbPayeeNo = @tsbPayeeNo,\r\n" +
                "tsbPayeeName = @tsbPayeeName,\r\n" +
                "tsbOutlayYear = @tsbOutlayYear,\r\n" +
                "tsbOutlayCode = @tsbOutlayCode,\r\n" +
                "tsbBgtSourceCode = @tsbBgtSourceCode,\r\n" +
                "tsbAccKind = @tsbAccKind,\r\n" +
                "tsbBizCode = @tsbBizCode,\r\n" +
                "tsbMoney = @tsbMoney,\r\n" +
                "tsbMoney1 = @tsbMoney1,\r\n" +
                "tsbMoneyTotal=@tsbMoneyTotal,\r\n" +
                "tsbMemo = @tsbMemo,\r\n" +
                "tsbContractDTime = @tsbContractDTime,\r\n" +
                "tsbPlanCode = @tsbPlanCode,\r\n" +
                "tsbHostName=@tsbHostName,\r\n" +
                "tsbBgtDepCode=@tsbBgtDepCode,\r\n" +
                "tsbCaseKind=@tsbCaseKind,\r\n" +
                "inspect=@inspect,\r\n" +
                "tsbContractMoney=@tsbContractMoney\r\n" +
                "\r\n" +
                "    FROM tsbDecideDtl A\r\n    WHERE 1 = 1\r\n" +
                "AND (A.tsbDecideSeq = @tsbDecideSeq OR @tsbDecideSeq IS NULL)\r\n" +
                "AND (A.tsbApplyNo = @tsbApplyNo OR @tsbApplyNo IS NULL)\r\n" +
                "AND (A.tsbYear = @tsbYear OR @tsbYear IS NULL)\r\n" +
                "AND (A.tsbApplySeq = @tsbApplySeq OR @tsbApplySeq IS NULL)\r\n" +
                "AND (A.tsbDecideNo = @tsbDecideNo OR @tsbDecideNo IS NULL)\r\n" +
                "\r\n";
            // The template and the caller's pSET and pWHERE fragments go to UpdateSqlExtension,
            // whose result is returned as the command.
            return mSQL.UpdateSqlExtension(pSET, pWHERE);
        }
    }
}

/*
 * Reads and updates approval detail rows in tsbDecideDtl and keeps the parent tsbDecide amount in
 * step with them, and also draws a yearly serial number from actWay. The detail reads and updates
 * go through DataBaseExt with named parameters. The serial number is taken inside its own
 * connection and transaction. After a detail amount is changed with Update_tsbMoney,
 * Update_tsbMoneyByDtl must run so the header total matches the detail rows again.
 */
using ToolsFun;
using System;
using System.Data;
using System.Data.SqlClient;
using MyLibrary;
using System.Net.Sockets;



namespace tsbDecideDtlT.DAT
{
    public class tsbDecideDtlT01
    {

        //取得系統編號
        public int getSystemNo(int tmpDefault_Year, String tmpConnectionTxt)
        {

            // The connection is created here and closed in the finally block, so every exit path
            // releases it.
            SqlConnection myConnection = new SqlConnection(tmpConnectionTxt);
            SqlTransaction myTrans = null;


            myConnection.Open();
            // The counter read and increment run in this transaction so that the new number is
            // only kept once Commit succeeds.
            myTrans = myConnection.BeginTransaction();

            try
            {

                //actWay 流水號檔
                int SysGetNo = int.Parse(MsDbFun.GetDbTableYearInc("actWay", "acwYear",

                    tmpDefault_Year, "acwNo", 1, false, ref myConnection, ref myTrans).ToString());
                
                // If GetDbTableYearInc throws, Commit is skipped and Close in the finally block
                // rolls back the uncommitted transaction.
                myTrans.Commit();

                return SysGetNo;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                myConnection.Close();
            }

        }


        //取得 明細檔一筆
        public DataTable gettsbDtlData(int tmptsbYear, int tmptsbApplyNo,

           int tmptsbDecideNo, int tmptsbDecideSeq)
        {

            // The filter leaves out tsbApplySeq, so every detail row for the year, application,
            // decision number and decision sequence is returned, whatever its apply sequence.
            String selectSql = @"
        SELECT
A.tsbYear,
A.tsbApplyNo,
A.tsbApplySeq,
A.tsbDecideNo,
A.tsbDecideSeq,
A.tsbBgtKind,
A.tsbBgtYear,
A.tsbBgtMonth,
A.tsbPayeeNo,
A.tsbPayeeName,
A.tsbOutlayYear,
A.tsbOutlayCode,
A.tsbBgtSourceCode,
A.tsbAccKind,
A.tsbBizCode,
A.tsbMoney,
A.tsbMoney1,
A.tsbMemo,
A.tsbContractDTime,
A.tsbPlanCode,
A.tsbBgtDepCode,
A.tsbHostName,
A.tsbCaseKind

FROM
dbo.tsbDecideDtl AS A
WHERE
A.tsbYear = @tsbYear AND
A.tsbApplyNo = @tsbApplyNo AND
--核定明細檔不重複所以不需要會簽明細號
--A.tsbApplySeq = @tsbApplySeq AND 
A.tsbDecideNo =@tsbDecideNo AND
A.tsbDecideSeq = @tsbDecideSeq";

            // Parameters are bound by name, so their order in this array does not have to follow
            // the SQL text.
            SqlParameter[] parms = new SqlParameter[] { 

            new SqlParameter("@tsbYear", tmptsbYear),
            new SqlParameter("@tsbApplyNo", tmptsbApplyNo), 
            new SqlParameter("@tsbDecideNo", tmptsbDecideNo),
            new SqlParameter("@tsbDecideSeq", tmptsbDecideSeq)
            };

            //取得 明細檔一筆
            return DataBaseExt.SelectQueryData(selectSql, parms);

        }


        //取得 明細檔一筆
        public DataTable gettsbDtlData2(int tmptsbYear, int tmptsbApplyNo,int tmptsbApplySeq,

           int tmptsbDecideNo, int tmptsbDecideSeq)
        {

            // This is the same query as gettsbDtlData but it also filters on tsbApplySeq, which
            // narrows the key to all five columns.
            String selectSql = @"
        SELECT
A.tsbYear,
A.tsbApplyNo,
A.tsbApplySeq,
A.tsbDecideNo,
A.tsbDecideSeq,
A.tsbBgtKind,
A.tsbBgtYear,
A.tsbBgtMonth,
A.tsbPayeeNo,
A.tsbPayeeName,
A.tsbOutlayYear,
A.tsbOutlayCode,
A.tsbBgtSourceCode,
A.tsbAccKind,
A.tsbBizCode,
A.tsbMoney,
A.tsbMoney1,
A.tsbMemo,
A.tsbContractDTime,
A.tsbPlanCode,
A.tsbBgtDepCode,
A.tsbHostName,
A.tsbCaseKind

FROM
dbo.tsbDecideDtl AS A
WHERE
A.tsbYear = @tsbYear AND
A.tsbApplyNo = @tsbApplyNo AND
--核定明細檔不重複所以不需要會簽明細號
A.tsbApplySeq = @tsbApplySeq AND 
A.tsbDecideNo =@tsbDecideNo AND
A.tsbDecideSeq = @tsbDecideSeq";

            SqlParameter[] parms = new SqlParameter[] { 

            new SqlParameter("@tsbYear", tmptsbYear),
            new SqlParameter("@tsbApplyNo", tmptsbApplyNo), 
             new SqlParameter("@tsbApplySeq", tmptsbApplySeq),
            new SqlParameter("@tsbDecideNo", tmptsbDecideNo),
            new SqlParameter("@tsbDecideSeq", tmptsbDecideSeq)
            };

            //取得 明細檔一筆
            return DataBaseExt.SelectQueryData(selectSql, parms);

        }

        //更新明細檔核定金額
        public void Update_tsbMoney(decimal tmptsbMoney,int tmptsbYear, int tmptsbApplyNo,int tmptsbApplySeq,

           int tmptsbDecideNo, int tmptsbDecideSeq)
        {

            // Only tsbMoney changes, on rows matching the full five-column key. The header total
            // is not touched here.
            String updateSql = @"
UPDATE tsbDecideDtl 
SET  tsbMoney=@tsbMoney		
FROM
tsbDecideDtl AS A
WHERE
A.tsbYear = @tsbYear AND
A.tsbApplyNo = @tsbApplyNo AND
--核定明細檔不重複所以不需要會簽明細號
A.tsbApplySeq = @tsbApplySeq AND 
A.tsbDecideNo =@tsbDecideNo AND
A.tsbDecideSeq = @tsbDecideSeq";

            SqlParameter[] parms = new SqlParameter[] { 

            new SqlParameter("@tsbYear", tmptsbYear),
            new SqlParameter("@tsbApplyNo", tmptsbApplyNo), 
             new SqlParameter("@tsbApplySeq", tmptsbApplySeq),
            new SqlParameter("@tsbDecideNo", tmptsbDecideNo),
            new SqlParameter("@tsbDecideSeq", tmptsbDecideSeq),
            new SqlParameter("@tsbMoney", tmptsbMoney)
            };

            DataBaseExt.SelectQueryData(updateSql, parms);

        }

        //更新核定檔核定金額

        public void Update_tsbMoneyByDtl(int tmptsbYear, int tmptsbApplyNo,int tmptsbDecideNo)
        {

            // The header amount becomes the sum of the detail amounts for the same year,
            // application and decision number. For example, detail rows of 100 and 250 give 350.
            // ISNULL turns the sum into 0 when there are no detail rows.
            String updateSql = @"
UPDATE
 tsbDecide 
SET 

tsbMoney=  (SELECT  top 1

   ISNULL(SUM(D.tsbMoney), 0) 

FROM   tsbDecideDtl  D

WHERE D.tsbYear=@tsbYear 
 AND  D.tsbApplyNo=@tsbApplyNo
 AND  D.tsbDecideNo=@tsbDecideNo
)



WHERE tsbYear=@tsbYear 
 AND  tsbApplyNo=@tsbApplyNo
 AND  tsbDecideNo=@tsbDecideNo
";

            SqlParameter[] parms = new SqlParameter[] { 

            new SqlParameter("@tsbYear", tmptsbYear),
            new SqlParameter("@tsbApplyNo", tmptsbApplyNo), 
            new SqlParameter("@tsbDecideNo", tmptsbDecideNo)
            };

            DataBaseExt.SelectQueryData(updateSql, parms);

        }


    }
}

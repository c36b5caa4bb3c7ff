/*
 * Supplies the SQL text that the generic ADO repository base runs against the tsbDecideDtl table
 * to read, insert, delete and update rows. Each override returns a fixed statement with named
 * parameters, and the base class binds the values and runs it. The select, delete and update
 * statements filter on tsbYear, tsbApplyNo, tsbApplySeq, tsbDecideNo and tsbDecideSeq, and a null
 * parameter drops its column from the filter. The SelectAny, delete and update texts also go
 * through string extension methods, together with clauses from the caller.
 */
using System;
using Core.Repository;
using Core.Interface;
using Core.ExtensionMethods;
using MyLibrary;
using tsbDecideDtlT.Domain;
using tsbDecideDtlT.Interface;
using tsbDecideDtlT.Interface.Repository;

namespace tsbDecideDtlT.Repository
{
	public class tsbDecideDtlRepository : GenericADORepository<tsbDecideDtl>, ItsbDecideDtlRepository, IDisposable
	{

		#region Constructors

		/// <summary>
		/// Passes the connection string and provider name straight to the base repository. The
		/// class keeps no state of its own.
		/// </summary>
		public tsbDecideDtlRepository(string pConnectionString, string pProviderName)
			: base(pConnectionString, pProviderName)
		{ }

		#endregion // End of Constructors

		#region SQL String


		protected override string SelectSQL()
		{
			// Each condition has the form column = @p OR @p IS NULL, so a null parameter matches
			// any value. For example, with only @tsbYear set, all rows of that year come back,
			// sorted by year, apply no, apply seq, decide no and then decide seq.
			string _SQL = @"
SELECT TOP 100 PERCENT *
    FROM tsbDecideDtl A
    WHERE 1 = 1
	  AND (A.tsbDecideSeq = @tsbDecideSeq OR @tsbDecideSeq IS NULL)
AND (A.tsbApplyNo = @tsbApplyNo OR @tsbApplyNo IS NULL)
AND (A.tsbYear = @tsbYear OR @tsbYear IS NULL)
AND (A.tsbApplySeq = @tsbApplySeq OR @tsbApplySeq IS NULL)
AND (A.tsbDecideNo = @tsbDecideNo OR @tsbDecideNo IS NULL)

    ORDER BY A.tsbYear ,A.tsbApplyNo ,A.tsbApplySeq ,A.tsbDecideNo, A.tsbDecideSeq   
";
			return _SQL;
		}


        protected override string SelectAnySQL(string pSELECT, string pWHERE, string pORDER)
        {
            string _SQL = @"
SELECT TOP 100 PERCENT *
    FROM tsbDecideDtl A
    WHERE 1 = 1
    ORDER BY A.tsbYear ,A.tsbApplyNo ,A.tsbApplySeq ,A.tsbDecideNo, A.tsbDecideSeq  
";
            // The fixed text has no filter of its own, so any narrowing comes from the three
            // caller arguments given to SelectExtension.
            return _SQL.SelectExtension(pSELECT, pWHERE, pORDER); 
        }

		protected override string InsertSQL()
		{
			// The column list and the VALUES list must stay in the same order, with one parameter
			// per column, 28 in all.
			string _SQL = @"
INSERT INTO tsbDecideDtl
    (
tsbYear,
tsbApplyNo,
tsbApplySeq,
tsbDecideNo,
tsbDecideSeq,
tsbBgtKind,
tsbBgtYear,
tsbBgtMonth,
tsbPayeeKind,
tsbPayeeNo,
tsbPayeeName,
tsbOutlayYear,
tsbOutlayCode,
tsbBgtSourceCode,
tsbAccKind,
tsbBizCode,
tsbMoney,
tsbMoney1,
tsbMoneyTotal,
tsbMemo,
tsbContractDTime,
tsbPlanCode,
tsbBgtDepCode,
tsbHostName,
tsbCaseKind,
inspect,
tsbContractMoney,
acmNo1
	)
VALUES
    (
@tsbYear,
@tsbApplyNo,
@tsbApplySeq,
@tsbDecideNo,
@tsbDecideSeq,
@tsbBgtKind,
@tsbBgtYear,
@tsbBgtMonth,
@tsbPayeeKind,
@tsbPayeeNo,
@tsbPayeeName,
@tsbOutlayYear,
@tsbOutlayCode,
@tsbBgtSourceCode,
@tsbAccKind,
@tsbBizCode,
@tsbMoney,
@tsbMoney1,
@tsbMoneyTotal,
@tsbMemo,
@tsbContractDTime,
@tsbPlanCode,
@tsbBgtDepCode,
@tsbHostName,
@tsbCaseKind,
@inspect,
@tsbContractMoney,
@acmNo1
	)
";
			return _SQL;
		}


		protected override string DeleteSQL(string pWHERE)
		{
		    // When all five key parameters are null, the filter matches every row in the table.
		    string _SQL = @"
DELETE A
    FROM tsbDecideDtl A
    WHERE 1 = 1
	AND (A.tsbDecideSeq = @tsbDecideSeq OR @tsbDecideSeq IS NULL)
AND (A.tsbApplyNo = @tsbApplyNo OR @tsbApplyNo IS NULL)
AND (A.tsbYear = @tsbYear OR @tsbYear IS NULL)
AND (A.tsbApplySeq = @tsbApplySeq OR @tsbApplySeq IS NULL)
AND (A.tsbDecideNo = @tsbDecideNo OR @tsbDecideNo IS NULL)

";
		    return _SQL.DeleteSqlExtension(pWHERE);
		}

    protected override string UpdateSQL(string pSET, string pWHERE)
    {
        // The same parameters feed both the SET list and the WHERE filter, so the five key columns
        // are written with the values that were used to find the row.
        string _SQL = @"
UPDATE A
    SET 
tsbYear = @tsbYear,
tsbApplyNo = @tsbApplyNo,
tsbApplySeq = @tsbApplySeq,
tsbDecideNo = @tsbDecideNo,
tsbDecideSeq = @tsbDecideSeq,
tsbBgtKind = @tsbBgtKind,
tsbBgtYear = @tsbBgtYear,
tsbBgtMonth = @tsbBgtMonth,
tsbPayeeKind=@tsbPayeeKind,
tsbPayeeNo = @tsbPayeeNo,
tsbPayeeName = @tsbPayeeName,
tsbOutlayYear = @tsbOutlayYear,
tsbOutlayCode = @tsbOutlayCode,
tsbBgtSourceCode = @tsbBgtSourceCode,
tsbAccKind = @tsbAccKind,
tsbBizCode = @tsbBizCode,
tsbMoney = @tsbMoney,
tsbMoney1 = @tsbMoney1,
tsbMoneyTotal=@tsbMoneyTotal,
tsbMemo = @tsbMemo,
tsbContractDTime = @tsbContractDTime,
tsbPlanCode = @tsbPlanCode,
tsbHostName=@tsbHostName,
tsbBgtDepCode=@tsbBgtDepCode,
tsbCaseKind=@tsbCaseKind,
inspect=@inspect,
tsbContractMoney=@tsbContractMoney,
acmNo1=@acmNo1


    FROM tsbDecideDtl A
    WHERE 1 = 1
AND (A.tsbDecideSeq = @tsbDecideSeq OR @tsbDecideSeq IS NULL)
AND (A.tsbApplyNo = @tsbApplyNo OR @tsbApplyNo IS NULL)
AND (A.tsbYear = @tsbYear OR @tsbYear IS NULL)
AND (A.tsbApplySeq = @tsbApplySeq OR @tsbApplySeq IS NULL)
AND (A.tsbDecideNo = @tsbDecideNo OR @tsbDecideNo IS NULL)

";
        return _SQL.UpdateSqlExtension(pSET, pWHERE); 
    }
		#endregion // End of SQL String



	}
}

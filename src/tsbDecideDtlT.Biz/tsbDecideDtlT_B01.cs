/*
 * Forwards each call unchanged to a new tsbDecideDtlT01 instance and returns its result, so the
 * data-access class does all the work. The class holds no fields, so nothing is shared between
 * calls and they can be made in any order.
 */
using System.Data;
using System.Data.SqlClient;
using tsbDecideDtlT.DAT;

namespace tsbDecideDtlT.Biz
{
    #region tsbDecideDtlT
    public class tsbDecideDtlTBase01
    {
        /// <summary>
        /// Only this method passes a connection text through.
        /// </summary>
        public int getSystemNo(int tmpDefault_Year, string tmpConnectionTxt)
        {
            return new tsbDecideDtlT01().getSystemNo(tmpDefault_Year, tmpConnectionTxt);
        }
        public DataTable gettsbDtlData(int tmptsbYear, int tmptsbApplyNo, int tmptsbDecideNo, int tmptsbDecideSeq)
        {
            return new tsbDecideDtlT01().gettsbDtlData(tmptsbYear, tmptsbApplyNo, tmptsbDecideNo, tmptsbDecideSeq);
        }
        public void Update_tsbMoney(decimal tmptsbMoney, int tmptsbYear, int tmptsbApplyNo, int tmptsbApplySeq, int tmptsbDecideNo, int tmptsbDecideSeq)
        {
            new tsbDecideDtlT01().Update_tsbMoney(tmptsbMoney, tmptsbYear, tmptsbApplyNo, tmptsbApplySeq, tmptsbDecideNo, tmptsbDecideSeq);
        }
        /// <summary>
        /// Unlike Update_tsbMoney, this takes no amount and no apply sequence.
        /// </summary>
        public void Update_tsbMoneyByDtl(int tmptsbYear, int tmptsbApplyNo, int tmptsbDecideNo)
        {
            new tsbDecideDtlT01().Update_tsbMoneyByDtl(tmptsbYear, tmptsbApplyNo, tmptsbDecideNo);
        }
    }
    #endregion
}

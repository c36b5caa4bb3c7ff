/*
 * Holds one row of the tsbDecideDtl table as the repository reads and writes it. Every value
 * member is nullable, so a column left empty comes back as null rather than zero or a default
 * date.
 */
using System;

namespace tsbDecideDtlT.Domain
{
    // 核定明細檔 tsbDecideDtl
    public class tsbDecideDtl
    {
        /// <summary>
        /// In the tests, these five key fields pick out one row for lookups, edits and deletes.
        /// tsbYear is always 115 and tsbApplySeq always 1 there, so tsbApplyNo, tsbDecideNo and
        /// tsbDecideSeq tell rows apart.
        /// </summary>
        public int? tsbYear { get; set; }
        public int? tsbApplyNo { get; set; }
        public int? tsbApplySeq { get; set; }
        public int? tsbDecideNo { get; set; }
        public int? tsbDecideSeq { get; set; }
        public string tsbBgtKind { get; set; }
        public int? tsbBgtYear { get; set; }
        public int? tsbBgtMonth { get; set; }
        public string tsbPayeeKind { get; set; }
        public string tsbPayeeNo { get; set; }
        public string tsbPayeeName { get; set; }
        public int? tsbOutlayYear { get; set; }
        public string tsbOutlayCode { get; set; }
        public string tsbBgtSourceCode { get; set; }
        public string tsbAccKind { get; set; }
        public string tsbBizCode { get; set; }
        public decimal? tsbMoney { get; set; }
        public decimal? tsbMoney1 { get; set; }
        public decimal? tsbMoneyTotal { get; set; }
        public string tsbMemo { get; set; }
        public DateTime? tsbContractDTime { get; set; }
        public string tsbPlanCode { get; set; }
        public string tsbBgtDepCode { get; set; }
        public string tsbHostName { get; set; }
        public string tsbCaseKind { get; set; }
        public string inspect { get; set; }
        public decimal? tsbContractMoney { get; set; }
        public string acmNo1 { get; set; }
    }
}

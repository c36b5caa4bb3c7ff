/*
 * Checks the money reads and updates of tsbDecideDtlTBase01 and compares one read with the
 * tsbDecideDtlT01 DAT class. The seed is year 115, application 1: decision 1 holds seq 1 (10) and
 * seq 2 (20), and decision 2 holds seq 1 (40).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using tsbDecideDtlT.DAT;
using tsbDecideDtlT.Domain.DTOs;
using Xunit;

namespace tsbDecideDtlT.Tests
{
    public class BizTests : DbTest
    {
        public BizTests()
        {
            Service.NewData(new List<tsbDecideDtlDTO> { Row(1, 10m), Row(2, 20m), Row(1, 40m, 1, 2) });
        }

        [Fact]
        public void gettsbDtlData_ReadsOneRow()
        {
            var byBiz = Biz.gettsbDtlData(115, 1, 1, 2);
            // The DAT read takes one more argument than the Biz read and must return exactly one
            // row.
            var byDat = new tsbDecideDtlT01().gettsbDtlData2(115, 1, 1, 1, 2);

            Assert.Equal("P2", byBiz.Rows[0]["tsbPayeeName"]);
            Assert.Equal(20m, Convert.ToDecimal(byBiz.Rows[0]["tsbMoney"]));
            Assert.Equal("P2", byDat.Rows[0]["tsbPayeeName"]);
            Assert.Single(byDat.Rows);
        }

        [Fact]
        public void Update_tsbMoney_SetsOnlyThatRow()
        {
            Biz.Update_tsbMoney(55m, 115, 1, 1, 1, 2);

            // Only seq 2 of decision 1 becomes 55. Seq 1 keeps 10, and decision 2's row keeps 40.
            Assert.Equal(10m, Service.SelectDataByKeys(1, 1, 115, 1, 1).Single().tsbMoney);
            Assert.Equal(55m, Service.SelectDataByKeys(2, 1, 115, 1, 1).Single().tsbMoney);
            Assert.Equal(40m, Service.SelectDataByKeys(1, 1, 115, 1, 2).Single().tsbMoney);
        }

        [Fact]
        public void Update_tsbMoneyByDtl_SumsTheDecisionsRows()
        {
            Sql("INSERT INTO tsbDecide (tsbYear, tsbApplyNo, tsbDecideNo, tsbMoney) VALUES (115, 1, 1, 0), (115, 1, 2, 0), (115, 1, 3, 7)");

            // Decision 1 sums to 10 + 20 = 30. Decision 3 has no detail rows, so it falls from 7
            // to 0. Decision 2 is never updated here and stays 0.
            Biz.Update_tsbMoneyByDtl(115, 1, 1);
            Biz.Update_tsbMoneyByDtl(115, 1, 3);

            var money = Sql("SELECT tsbMoney FROM tsbDecide ORDER BY tsbDecideNo");
            Assert.Equal(new[] { 30m, 0m, 0m }, new[] { money.Rows[0][0], money.Rows[1][0], money.Rows[2][0] }.Select(Convert.ToDecimal));
        }
    }
}

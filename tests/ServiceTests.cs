/*
 * Exercises tsbDecideDtlService's insert, edit, lookup, paging and delete calls. Each test starts
 * from the empty table DbTest creates and seeds its own rows with Row. Results are compared as
 * ordered key strings, so the tests also fix the order in which rows come back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using tsbDecideDtlT.Domain.DTOs;
using Xunit;

namespace tsbDecideDtlT.Tests
{
    public class ServiceTests : DbTest
    {
        /// <summary>
        /// Writes each row as applyNo-decideNo-decideSeq, joined by spaces, for example "1-1-1
        /// 1-1-3". tsbYear and tsbApplySeq are left out because Row always sets 115 and 1.
        /// </summary>
        private static string Keys(IEnumerable<tsbDecideDtlDTO> pRows)
        {
            return string.Join(" ", pRows.Select(x => x.tsbApplyNo + "-" + x.tsbDecideNo + "-" + x.tsbDecideSeq));
        }

        [Fact]
        public void NewData_StoresTheRows()
        {
            var row = Row(1, 1234.5m);
            row.tsbContractDTime = new DateTime(2026, 3, 4);
            row.acmNo1 = "A1";

            // NewData returns the number of rows stored. The decimal fraction, the date and acmNo1
            // must come back unchanged.
            Assert.Equal(2, Service.NewData(new List<tsbDecideDtlDTO> { row, Row(2, 10m) }));

            var stored = Service.SelectAllData().First();
            Assert.Equal(1234.5m, stored.tsbMoney);
            Assert.Equal(new DateTime(2026, 3, 4), stored.tsbContractDTime);
            Assert.Equal("P1", stored.tsbPayeeName);
            Assert.Equal("A1", stored.acmNo1);
        }

        [Fact]
        public void NewData_RefusesARowWithAnEmptyKey()
        {
            var row = Row(2, 10m);
            row.tsbApplySeq = null;

            // The second row has no tsbApplySeq, so the whole batch is refused. The valid first
            // row is not stored either, as the empty table afterwards shows.
            var ex = Assert.Throws<Exception>(() => Service.NewData(new List<tsbDecideDtlDTO> { Row(1, 10m), row }));

            Assert.Equal("1. 第 2 筆資料，tsbApplySeq不得為空！", ex.Message);
            Assert.Empty(Service.SelectAllData());
        }

        [Fact]
        public void EditData_UpdatesAddsAndDeletes()
        {
            Service.NewData(new List<tsbDecideDtlDTO> { Row(1, 10m), Row(2, 20m) });

            // This call updates seq 1 to 99 and lists a new seq 3. By the end, seq 2, missing from
            // this list, is gone. Seqs 1 and 3 survive the second call, which passes 2 and lists
            // only seq 4.
            Service.EditData(new List<tsbDecideDtlDTO> { Row(1, 99m), Row(3, 30m) }, 1, 1, 115, 1, 1);
            Service.EditData(new List<tsbDecideDtlDTO> { Row(4, 40m) }, 2, 1, 115, 1, 1);

            var rows = Service.SelectAllData();
            Assert.Equal("1-1-1 1-1-3 1-1-4", Keys(rows));
            Assert.Equal(99m, rows.First().tsbMoney);
        }

        [Fact]
        public void SelectDataWithSearchByPage_FiltersOrdersAndPages()
        {
            Service.NewData(new List<tsbDecideDtlDTO> { Row(1, 10m), Row(2, 20m), Row(3, 30m), Row(1, 10m, 2) });
            var search = new Dictionary<string, string> { { "tsbApplyNo", "1" } };

            // Application 1 has three matches. Sorted by seq descending with page size 2, page 0
            // holds seq 3 and 2 and page 1 holds seq 1. The total still counts all three.
            var first = Service.SelectDataWithSearchByPage(search, "A.tsbDecideSeq DESC", 0, 2, out int total);
            var second = Service.SelectDataWithSearchByPage(search, "A.tsbDecideSeq DESC", 1, 2, out _);
            // A name containing a quote must return no rows instead of breaking the query. The
            // plain "P1" search finds the seq 1 rows of both applications.
            var byName = Service.SelectDataWithSearchByPage(new Dictionary<string, string> { { "tsbPayeeName", "O'P1" } }, 0, 10, out int none);

            Assert.Equal(3, total);
            Assert.Equal("1-1-3 1-1-2", Keys(first));
            Assert.Equal("1-1-1", Keys(second));
            Assert.Equal(0, none);
            Assert.Equal(2, Service.SelectDataWithSearchByPage(new Dictionary<string, string> { { "tsbPayeeName", "P1" } }, 0, 10, out _).Count());
        }

        [Fact]
        public void SelectAllData_ReturnsEveryRow()
        {
            Service.NewData(new List<tsbDecideDtlDTO> { Row(2, 20m, 2, 2), Row(1, 10m) });

            // Rows come back in key order, not insertion order, so 1-1-1 comes before 2-2-2.
            Assert.Equal("1-1-1 2-2-2", Keys(Service.SelectAllData()));
        }

        [Fact]
        public void SelectDataByKeys_ReturnsThatRow()
        {
            Service.NewData(new List<tsbDecideDtlDTO> { Row(1, 10m), Row(2, 20m), Row(2, 30m, 2) });

            // Finds seq 2 of application 1, decision 1, and not the seq 2 row of application 2.
            var rows = Service.SelectDataByKeys(2, 1, 115, 1, 1);

            Assert.Equal("1-1-2", Keys(rows));
            Assert.Equal(20m, rows.Single().tsbMoney);
        }

        [Fact]
        public void DeleteDataByKeys_DeletesOnlyThatRow()
        {
            Service.NewData(new List<tsbDecideDtlDTO> { Row(1, 10m), Row(2, 20m), Row(2, 30m, 2) });

            // Returns 1 for the single row removed. Seq 2 of application 2 stays.
            Assert.Equal(1, Service.DeleteDataByKeys(2, 1, 115, 1, 1));
            Assert.Equal("1-1-1 2-1-2", Keys(Service.SelectAllData()));
        }

        [Fact]
        public void DelAllData_DeletesEveryRowOfThatDecision()
        {
            Service.NewData(new List<tsbDecideDtlDTO> { Row(1, 10m), Row(2, 20m), Row(1, 30m, 1, 2), Row(1, 40m, 2) });

            // Removes both rows of application 1, decision 1. Decision 2 of application 1 and the
            // application 2 row remain.
            Assert.Equal(2, Service.DelAllData(1, 115, 1));
            Assert.Equal("1-2-1 2-1-1", Keys(Service.SelectAllData()));
        }
    }
}

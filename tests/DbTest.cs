/*
 * Gives each test its own temporary SQLite file with the schema loaded, plus a service over that
 * file, a tsbDecideDtlTBase01 as Biz and a raw Sql helper. Dispose deletes the file.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.IO;
using AutoMapper;
using Microsoft.Data.Sqlite;
using MyLibrary;
using tsbDecideDtlT.Biz;
using tsbDecideDtlT.Domain.DTOs;
using tsbDecideDtlT.Interface.AutoMapperProfile;
using tsbDecideDtlT.Repository;
using tsbDecideDtlT.Service;
using Xunit;

// DataBaseExt 的連線字串是共用的，測試不平行執行
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace tsbDecideDtlT.Tests
{
    // 每個測試一個由 tsbDecideDtl.sql 建立的新資料庫；提供者與 AutoMapper 設定檔在整個程序只登記一次
    public abstract class DbTest : IDisposable
    {
        static DbTest()
        {
            // This name must equal the provider name the repository is given below.
            DbProviderFactories.RegisterFactory("Microsoft.Data.Sqlite", SqliteFactory.Instance);
            Mapper.Initialize(cfg => cfg.AddProfile<tsbDecideDtlProfile>());
        }

        private readonly string _File = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db");
        protected readonly tsbDecideDtlService Service;
        protected readonly tsbDecideDtlTBase01 Biz = new tsbDecideDtlTBase01();

        protected DbTest()
        {
            // This is set before the schema runs and before the repository is built, because both
            // Sql and the repository read this connection string.
            DataBaseExt.ConnectionString = "Data Source=" + _File;
            // BizTests inserts into tsbDecide, so this script must create that table as well.
            Sql(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "tsbDecideDtl.sql")));
            Service = new tsbDecideDtlService(new tsbDecideDtlRepository(DataBaseExt.ConnectionString, "Microsoft.Data.Sqlite"));
        }

        public void Dispose()
        {
            // Pooled connections can keep the file open, so the pool is cleared before the file is
            // deleted.
            SqliteConnection.ClearAllPools();
            File.Delete(_File);
        }

        protected static DataTable Sql(string pSQL)
        {
            // The helper passes an empty array rather than null because SelectQueryData loops over
            // the parameters.
            return DataBaseExt.SelectQueryData(pSQL, new SqlParameter[0]);
        }

        protected static tsbDecideDtlDTO Row(int pDecideSeq, decimal pMoney, int pApplyNo = 1, int pDecideNo = 1)
        {
            // The payee name depends only on the seq, so "P1" appears in every application or
            // decision that has a seq 1.
            return new tsbDecideDtlDTO { tsbYear = 115, tsbApplyNo = pApplyNo, tsbApplySeq = 1, tsbDecideNo = pDecideNo, tsbDecideSeq = pDecideSeq, tsbMoney = pMoney, tsbPayeeName = "P" + pDecideSeq };
        }
    }
}

// 啟動範例：登記資料庫提供者與 AutoMapper 設定檔，由 tsbDecideDtl.sql 建立新的資料庫，
// 再像主程式一樣建立 repository、service 與 Biz 類別，呼叫幾個功能並印出結果。
using System;
using System.Collections.Generic;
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

// Sets up a fresh SQLite file and the parent tsbDecide row, stores two detail rows through the
// service, runs two Biz methods on them, and prints the rows, one detail row and the parent
// amount. DataBaseExt and the repository share one connection string, so both work on the same
// file.
DbProviderFactories.RegisterFactory("Microsoft.Data.Sqlite", SqliteFactory.Instance);
Mapper.Initialize(cfg => cfg.AddProfile<tsbDecideDtlProfile>());

// A GUID in the name gives each run its own empty file for the schema script.
string file = Path.Combine(Path.GetTempPath(), "tsbDecideDtl-" + Guid.NewGuid().ToString("N") + ".db");
string connectionString = "Data Source=" + file;
DataBaseExt.ConnectionString = connectionString;
DataBaseExt.SelectQueryData(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "tsbDecideDtl.sql")), new SqlParameter[0]);
// The parent row's key 115/1/1 is shared by both detail rows below.
DataBaseExt.SelectQueryData("INSERT INTO tsbDecide (tsbYear, tsbApplyNo, tsbDecideNo) VALUES (115, 1, 1)", new SqlParameter[0]);

var service = new tsbDecideDtlService(new tsbDecideDtlRepository(connectionString, "Microsoft.Data.Sqlite"));
int stored = service.NewData(new List<tsbDecideDtlDTO>
{
    new tsbDecideDtlDTO { tsbYear = 115, tsbApplyNo = 1, tsbApplySeq = 1, tsbDecideNo = 1, tsbDecideSeq = 1, tsbPayeeName = "甲公司", tsbMoney = 1000m },
    new tsbDecideDtlDTO { tsbYear = 115, tsbApplyNo = 1, tsbApplySeq = 1, tsbDecideNo = 1, tsbDecideSeq = 2, tsbPayeeName = "乙公司", tsbMoney = 500m },
});
Console.WriteLine("NewData: " + stored);

var biz = new tsbDecideDtlTBase01();
// 1200m is the amount; the trailing 115, 1, 1, 1, 2 match the second detail row's key.
biz.Update_tsbMoney(1200m, 115, 1, 1, 1, 2);
biz.Update_tsbMoneyByDtl(115, 1, 1);
foreach (var row in service.SelectAllData())
    Console.WriteLine($"{row.tsbYear}-{row.tsbApplyNo}-{row.tsbApplySeq}-{row.tsbDecideNo}-{row.tsbDecideSeq} {row.tsbPayeeName} {row.tsbMoney}");
// Rows[0] throws if no row matches.
DataRow dtl = biz.gettsbDtlData(115, 1, 1, 2).Rows[0];
Console.WriteLine("gettsbDtlData: " + dtl["tsbPayeeName"] + " " + dtl["tsbMoney"]);
Console.WriteLine("tsbDecide.tsbMoney: " + DataBaseExt.SelectQueryData("SELECT tsbMoney FROM tsbDecide", new SqlParameter[0]).Rows[0][0]);
Console.WriteLine("DelAllData: " + service.DelAllData(1, 115, 1));
File.Delete(file);

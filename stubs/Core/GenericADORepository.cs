// 替身（stand-in）：代替開發者框架 Core.Repository.GenericADORepository<T>。
// 以 DbProviderFactories 依名稱取得的連線執行子類別提供的 SQL（經 TSql 改寫成 SQLite 可執行的語法），
// 實體的每個公開屬性綁成 @屬性名 參數（null 為 DBNull），讀回的資料列依欄位名稱填入新實體，沒有對應屬性的欄位略過。
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using Core.DBHelper;
using Core.Interface;

namespace Core.Repository
{
    public abstract class GenericADORepository<T> : IRepository<T>, IDisposable where T : class, new()
    {
        private readonly string _ConnectionString;
        private readonly DbProviderFactory _Factory;

        protected GenericADORepository(string pConnectionString, string pProviderName)
        {
            _ConnectionString = pConnectionString;
            _Factory = DbProviderFactories.GetFactory(pProviderName);
        }

        protected abstract string SelectSQL();
        protected abstract string SelectAnySQL(string pSELECT, string pWHERE, string pORDER);
        protected abstract string InsertSQL();
        protected abstract string DeleteSQL(string pWHERE);
        protected abstract string UpdateSQL(string pSET, string pWHERE);

        public IList<T> SelectData(T pEntity) { return Read(SelectSQL(), pEntity); }
        public IEnumerable<T> SelectAnyData(string pSELECT, string pWHERE, string pORDER) { return Read(SelectAnySQL(pSELECT, pWHERE, pORDER), null); }
        public int InsertData(IList<T> pEntities) { return Execute(InsertSQL(), pEntities); }
        public int UpdateData(IList<T> pEntities) { return Execute(UpdateSQL("", ""), pEntities); }
        public int DeleteData(IList<T> pEntities) { return Execute(DeleteSQL(""), pEntities); }
        public int DeleteData(T pEntity) { return Execute(DeleteSQL(""), new[] { pEntity }); }

        // 每次執行都各自開關連線，沒有留著的資源
        public void Dispose() { }

        private DbConnection Open()
        {
            DbConnection cn = _Factory.CreateConnection();
            cn.ConnectionString = _ConnectionString;
            cn.Open();
            return cn;
        }

        private DbCommand Command(DbConnection pConnection, string pSQL, T pEntity)
        {
            DbCommand cmd = pConnection.CreateCommand();
            cmd.CommandText = TSql.ToSqlite(pSQL);
            if (pEntity != null)
                foreach (var prop in typeof(T).GetProperties())
                {
                    DbParameter parm = cmd.CreateParameter();
                    parm.ParameterName = "@" + prop.Name;
                    parm.Value = prop.GetValue(pEntity) ?? DBNull.Value;
                    cmd.Parameters.Add(parm);
                }
            return cmd;
        }

        private int Execute(string pSQL, IEnumerable<T> pEntities)
        {
            int nResult = 0;
            using (DbConnection cn = Open())
                foreach (T item in pEntities)
                    using (DbCommand cmd = Command(cn, pSQL, item))
                        nResult = nResult + cmd.ExecuteNonQuery();
            return nResult;
        }

        private IList<T> Read(string pSQL, T pEntity)
        {
            var list = new List<T>();
            using (DbConnection cn = Open())
            using (DbCommand cmd = Command(cn, pSQL, pEntity))
            using (DbDataReader rd = cmd.ExecuteReader())
                while (rd.Read())
                {
                    var item = new T();
                    for (int i = 0; i < rd.FieldCount; i++)
                    {
                        var prop = typeof(T).GetProperty(rd.GetName(i));
                        if (prop == null || rd.IsDBNull(i)) continue;
                        Type type = Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType;
                        prop.SetValue(item, Convert.ChangeType(rd.GetValue(i), type, CultureInfo.InvariantCulture));
                    }
                    list.Add(item);
                }
            return list;
        }
    }
}

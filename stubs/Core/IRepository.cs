// 替身（stand-in）：代替開發者框架 Core.Interface 的泛型資料庫存取介面，只宣告本模組呼叫的成員。
using System.Collections.Generic;

namespace Core.Interface
{
    public interface IRepository<T>
    {
        IList<T> SelectData(T pEntity);
        IEnumerable<T> SelectAnyData(string pSELECT, string pWHERE, string pORDER);
        int InsertData(IList<T> pEntities);
        int UpdateData(IList<T> pEntities);
        int DeleteData(IList<T> pEntities);
        int DeleteData(T pEntity);
    }
}

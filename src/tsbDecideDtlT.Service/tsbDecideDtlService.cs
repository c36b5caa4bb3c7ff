/*
 * Provides insert, edit, query and delete operations for tsbDecideDtl rows, which are keyed by
 * five integers (tsbDecideSeq, tsbApplyNo, tsbYear, tsbApplySeq, tsbDecideNo). It converts between
 * tsbDecideDtlDTO and the tsbDecideDtl entity with the static AutoMapper Mapper and leaves storage
 * to the injected repository. Each write method runs inside a TransactionScope that is completed
 * only after its repository calls return, so an exception leaves the scope uncompleted and the
 * work rolls back. NewData and EditData validate through CheckDataBeforeSave before writing and
 * call CheckDataAfterSave after writing. Searches turn a dictionary of column values into a SQL
 * filter fragment, then count and page the repository result.
 */
#region using

using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using AutoMapper;
using Core.Interface;
using tsbDecideDtlT.Domain;
using tsbDecideDtlT.Domain.DTOs;
using tsbDecideDtlT.Interface.Repository;
using tsbDecideDtlT.Interface.Service;

#endregion

namespace tsbDecideDtlT.Service
{
    /// <summary>
    /// Service layer over ItsbDecideDtlRepository; it holds no state besides the repository, and
    /// every method works only on what is passed in.
    /// </summary>
    public class tsbDecideDtlService : ItsbDecideDtlService
    {
        /// <summary>
        /// Assigned only by the constructor and used by every data method; it is not null-checked,
        /// so a null repository fails on the first data call.
        /// </summary>
        private ItsbDecideDtlRepository _tsbDecideDtlRepository;

        /// <summary>
        /// The repository is supplied by the caller, typically a dependency-injection container.
        /// </summary>
        public tsbDecideDtlService(ItsbDecideDtlRepository tsbDecideDtlRepository)
        {
            this._tsbDecideDtlRepository = tsbDecideDtlRepository;
        }

        /// <summary>
        ///   新增資料
        /// </summary>
        /// <param name="pDataModels"></param>
        /// <returns></returns>
        public int NewData(IList<tsbDecideDtlDTO> pDataModels)
        {
            // Everything inside this scope, including the nested scope in CheckDataBeforeSave,
            // joins one transaction that commits only if Complete is reached.
            using (TransactionScope scope = new TransactionScope())
            {
                int nResult = 0;

                try
                {
                    // A null list skips all work but still completes the scope, so the method
                    // returns 0 without an error.
                    if (pDataModels != null)
                    {
                        // Validation runs before mapping and inserting, so a failed check throws
                        // before any row reaches the repository.
                        CheckDataBeforeSave(pDataModels);

                        // Maps the whole list in one call, keeping the input order.
                        IList<tsbDecideDtl> models = Mapper.Map<IList<tsbDecideDtl>>(pDataModels);
                        // The result is the count the repository reports for the insert, added to
                        // the running total that starts at 0.
                        nResult = nResult + _tsbDecideDtlRepository.InsertData(models);

                        CheckDataAfterSave(pDataModels);
                    }

                    // Reached only when validation and the insert both succeeded; disposing the
                    // scope after this commits the transaction.
                    scope.Complete();
                }
                catch (Exception)
                {
                    // Rethrowing leaves Complete uncalled, so disposing the scope rolls back any
                    // insert already sent.
                    throw;
                }
                // The value is returned inside the using block, so the scope is disposed (and
                // committed) after nResult has been read.
                return nResult;
            }
        }

        /// <summary>
        ///   編輯資料
        /// </summary>
        /// <param name="pDataModels"></param>
        /// <param name="ptsbDecideSeqOld"></param>
        /// <param name="ptsbApplyNoOld"></param>
        /// <param name="ptsbYearOld"></param>
        /// <param name="ptsbApplySeqOld"></param>
        /// <param name="ptsbDecideNoOld"></param>
        /// <returns></returns>
        public int EditData(IList<tsbDecideDtlDTO> pDataModels, int ptsbDecideSeqOld, int ptsbApplyNoOld, int ptsbYearOld,
            int ptsbApplySeqOld, int ptsbDecideNoOld)
        {
            // The three-way diff below (update, insert, delete) runs as one transaction, so a
            // failure in any of the three repository calls undoes all of them.
            using (TransactionScope scope = new TransactionScope())
            {
                int nResult = 0;

                try
                {
                    if (string.IsNullOrEmpty(ptsbDecideSeqOld.ToString()))
                    {
                        throw new ArgumentNullException("ptsbDecideSeqOld");
                    }
                    if (string.IsNullOrEmpty(ptsbApplyNoOld.ToString()))
                    {
                        throw new ArgumentNullException("ptsbApplyNoOld");
                    }
                    if (string.IsNullOrEmpty(ptsbYearOld.ToString()))
                    {
                        throw new ArgumentNullException("ptsbYearOld");
                    }
                    if (string.IsNullOrEmpty(ptsbApplySeqOld.ToString()))
                    {
                        throw new ArgumentNullException("ptsbApplySeqOld");
                    }
                    if (string.IsNullOrEmpty(ptsbDecideNoOld.ToString()))
                    {
                        throw new ArgumentNullException("ptsbDecideNoOld");
                    }
                    if (pDataModels != null)
                    {

                        // Checks the incoming records before anything is loaded or changed.
                        CheckDataBeforeSave(pDataModels);

                        // Loads the stored rows the repository matches against the old key values;
                        // these entity instances are later changed in place and handed back to
                        // UpdateData.
                        var olddatamodels = _tsbDecideDtlRepository.SelectData(new tsbDecideDtl { tsbDecideSeq = ptsbDecideSeqOld, tsbApplyNo = ptsbApplyNoOld, tsbYear = ptsbYearOld, tsbApplySeq = ptsbApplySeqOld, tsbDecideNo = ptsbDecideNoOld });
                        var newdatamodels = new List<tsbDecideDtl>();
                        // Each incoming record is matched to a loaded row on all five key fields.
                        // For example, if rows A and B are loaded and the input holds A and C,
                        // then A is updated in place, C is queued for insert, and B is queued for
                        // delete.
                        foreach (var item in pDataModels)
                        {
                            // Equality on all five keys is required; if several loaded rows share
                            // the same keys, FirstOrDefault takes the first one.
                            var catchItem = olddatamodels.Where(x => (x.tsbDecideSeq == item.tsbDecideSeq && x.tsbApplyNo == item.tsbApplyNo && x.tsbYear == item.tsbYear && x.tsbApplySeq == item.tsbApplySeq && x.tsbDecideNo == item.tsbDecideNo)).FirstOrDefault();
                            if (catchItem != null)//舊有的資料需要update
                            {
                                // The two-argument overload copies the DTO's values onto the
                                // existing loaded entity, so the change lives in olddatamodels
                                // rather than in a new object.
                                Mapper.Map<tsbDecideDtlDTO, tsbDecideDtl>(item, catchItem);
                            }
                            else//沒有就要新增
                            {
                                // No loaded row has these keys, so a new entity is built from the
                                // DTO and collected for the insert call.
                                var convertItem = Mapper.Map<tsbDecideDtl>(item);
                                newdatamodels.Add(convertItem);
                            }
                        }
                        var deldatamodels = new List<tsbDecideDtl>();
                        // The reverse pass finds loaded rows with no matching incoming record;
                        // those are the rows to remove.
                        foreach (var item in olddatamodels)
                        {//如果舊資料在新資料不存在就要刪除
                            var catchItem = pDataModels.Where(x => (x.tsbDecideSeq == item.tsbDecideSeq && x.tsbApplyNo == item.tsbApplyNo && x.tsbYear == item.tsbYear && x.tsbApplySeq == item.tsbApplySeq && x.tsbDecideNo == item.tsbDecideNo)).FirstOrDefault();
                            if (catchItem == null)
                            {
                                // Only the five key fields are copied into the delete template;
                                // the other fields keep their defaults.
                                var del = new tsbDecideDtl { tsbDecideSeq = item.tsbDecideSeq, tsbApplyNo = item.tsbApplyNo, tsbYear = item.tsbYear, tsbApplySeq = item.tsbApplySeq, tsbDecideNo = item.tsbDecideNo };
                                deldatamodels.Add(del);
                            }
                        }
                        // UpdateData receives every loaded row, including those queued for
                        // deletion, which still hold their loaded values; the delete call
                        // afterwards removes them.
                        nResult = nResult + _tsbDecideDtlRepository.UpdateData(olddatamodels);
                        // Inserts come after updates and before deletes; each call's count is
                        // added to the total that is returned.
                        nResult = nResult + _tsbDecideDtlRepository.InsertData(newdatamodels);
                        // Deletes run last, using key-only templates built from the reverse pass.
                        nResult = nResult + _tsbDecideDtlRepository.DeleteData(deldatamodels);

                        // Runs after all three repository calls and before the scope is completed.
                        CheckDataAfterSave(pDataModels);

                    }
                    // Reached only when the old-key checks and, for a non-null list, the whole
                    // update/insert/delete sequence have finished without error.
                    scope.Complete();
                }
                catch (Exception)
                {
                    // The exception propagates and the uncompleted scope rolls back all three
                    // writes.
                    throw;
                }
                return nResult;
            }
        }

        /// <summary>
        ///   做DataModels存檔前的檢查
        /// </summary>
        /// <param name="pDataModels"></param>
        public void CheckDataBeforeSave(IList<tsbDecideDtlDTO> pDataModels)
        {
            // With the default TransactionScopeOption.Required, this scope joins the caller's
            // ambient transaction; if it is disposed without Complete, the shared transaction can
            // no longer commit.
            using (TransactionScope scope = new TransactionScope())
            {
                try
                {
                    // Collects every problem across all records so that one exception reports all
                    // of them together.
                    string strMsg = string.Empty;
                    // Running number of messages across the whole list; it is not reset per
                    // record, so the messages read 1., 2., 3. and so on.
                    int nindex = 1;
                    foreach (var item in pDataModels)
                    {
                        // One-based position of the record in the list, shown in each message;
                        // IndexOf returns the first element equal to item.
                        int nlinenumber = pDataModels.IndexOf(item) + 1;

                        // Each of the five key fields is checked in the same way, and each failure
                        // appends one numbered line naming the record and the field.
                        if (string.IsNullOrEmpty(item.tsbDecideSeq.ToString()))
                        {
                            // A newline is added only before the second and later entries. For
                            // example, if record 3 fails two checks, the text is "1. 第 3 筆資料，…"
                            // followed by a newline and "2. 第 3 筆資料，…".
                            strMsg = strMsg + (!string.IsNullOrEmpty(strMsg) ? Environment.NewLine : string.Empty) +
                                                                    string.Format("{0}. 第 {1} 筆資料，tsbDecideSeq不得為空！",
                                                                    nindex.ToString(), nlinenumber);
                            nindex = nindex + 1;
                        }
                        if (string.IsNullOrEmpty(item.tsbApplyNo.ToString()))
                        {
                            strMsg = strMsg + (!string.IsNullOrEmpty(strMsg) ? Environment.NewLine : string.Empty) +
                                                                    string.Format("{0}. 第 {1} 筆資料，tsbApplyNo不得為空！",
                                                                    nindex.ToString(), nlinenumber);
                            nindex = nindex + 1;
                        }
                        if (string.IsNullOrEmpty(item.tsbYear.ToString()))
                        {
                            strMsg = strMsg + (!string.IsNullOrEmpty(strMsg) ? Environment.NewLine : string.Empty) +
                                                                    string.Format("{0}. 第 {1} 筆資料，tsbYear不得為空！",
                                                                    nindex.ToString(), nlinenumber);
                            nindex = nindex + 1;
                        }
                        if (string.IsNullOrEmpty(item.tsbApplySeq.ToString()))
                        {
                            strMsg = strMsg + (!string.IsNullOrEmpty(strMsg) ? Environment.NewLine : string.Empty) +
                                                                    string.Format("{0}. 第 {1} 筆資料，tsbApplySeq不得為空！",
                                                                    nindex.ToString(), nlinenumber);
                            nindex = nindex + 1;
                        }
                        if (string.IsNullOrEmpty(item.tsbDecideNo.ToString()))
                        {
                            strMsg = strMsg + (!string.IsNullOrEmpty(strMsg) ? Environment.NewLine : string.Empty) +
                                                                    string.Format("{0}. 第 {1} 筆資料，tsbDecideNo不得為空！",
                                                                    nindex.ToString(), nlinenumber);
                            nindex = nindex + 1;
                        }
                    }
                    // Throws only if at least one check failed, with all collected lines as the
                    // message.
                    if (!string.IsNullOrEmpty(strMsg))
                    {
                        throw new Exception(strMsg);
                    }

                    // Completes the nested scope so that the ambient transaction can still commit.
                    scope.Complete();
                }
                catch (Exception)
                {
                    // Rethrowing without Complete makes the enclosing transaction roll back as
                    // well.
                    throw;
                }
            }
        }

        /// <summary>
        ///   做DataModels存檔後的檢查
        /// </summary>
        /// <param name="pDataModels"></param>
        public void CheckDataAfterSave(IList<tsbDecideDtlDTO> pDataModels)
        {
        }

        /// <summary>
        /// 根據傳入參數取出相對應的資料(含分頁機能)
        /// </summary>
        /// <param name="pSearchValue"></param>
        /// <param name="pORDER"></param>
        /// <param name="pPageIndex"></param>
        /// <param name="pPageSize"></param>
        /// <param name="pTotalCount"></param>
        /// <returns></returns>        
        public IEnumerable<tsbDecideDtlDTO> SelectDataWithSearchByPage(Dictionary<string, string> pSearchValue,
            string pORDER, int pPageIndex, int pPageSize, out int pTotalCount)
        {
            // Builds the filter text from the search values; it is empty when no usable values are
            // given.
            string strFilter = GetSearchFilterSQL(pSearchValue);

            // The first argument is passed as an empty string. The total is counted before paging,
            // so pTotalCount reports all matches. Paging then skips pPageIndex * pPageSize rows,
            // so the index is zero-based: page 2 with size 10 skips 20 rows and returns rows
            // 21–30.
            var q = _tsbDecideDtlRepository.SelectAnyData("", strFilter, pORDER);

            //Get Total Record Count
            pTotalCount = q.Count();

            //Paging
            q = q.Skip(pPageIndex * pPageSize).Take(pPageSize);

            // Maps only the paged rows to DTOs.
            return Mapper.Map<IEnumerable<tsbDecideDtlDTO>>(q);
        }

        /// <summary>
        /// 根據傳入參數取出相對應的資料(含分頁機能)
        /// </summary>
        /// <param name="pSearchValue"></param>
        /// <param name="pPageIndex"></param>
        /// <param name="pPageSize"></param>
        /// <param name="pTotalCount"></param>
        /// <returns></returns>        
        public IEnumerable<tsbDecideDtlDTO> SelectDataWithSearchByPage(Dictionary<string, string> pSearchValue,
            int pPageIndex, int pPageSize, out int pTotalCount)
        {
            // Default sort. In SQL, DESC applies only to tsbDecideNo, the column it follows; the
            // first four columns sort ascending.
            string ORDER =
                "A.tsbDecideSeq,A.tsbApplyNo,A.tsbYear,A.tsbApplySeq,A.tsbDecideNo  DESC";

            // Delegates to the overload that takes an explicit order string.
            return SelectDataWithSearchByPage(pSearchValue, ORDER, pPageIndex, pPageSize, out pTotalCount);
        }

        /// <summary>
        ///   Build where SQL clause string
        /// </summary>
        /// <param name="pSearchValue"></param>
        /// <returns></returns>
        private string GetSearchFilterSQL(Dictionary<string, string> pSearchValue)
        {
            // The fragment is built by appending; each clause starts with "AND" and ends with a
            // newline.
            string strFilter = "";

            string strKey = "";
            // A null or empty dictionary skips all keys and returns an empty string.
            if ((pSearchValue != null) && (pSearchValue.Count > 0))
            {
                strKey = "tsbYear";
                // Each recognised key adds a clause only if it is present and its value is
                // non-empty; keys not listed here are ignored. The clauses appear in the fixed
                // order of this method, not in dictionary order.
                if (pSearchValue.ContainsKey(strKey))
                {
                    if (!string.IsNullOrEmpty(pSearchValue[strKey]))
                    {
                        // Every column, numeric or text, is matched with a substring LIKE. For
                        // example, tsbYear = "10" adds "AND A.tsbYear LIKE '%10%' " and a newline.
                        strFilter = strFilter + ("AND A.tsbYear LIKE '%" + EscapeSqlValue(pSearchValue[strKey]) + "%' " + Environment.NewLine);
                    }
                }

                strKey = "tsbApplyNo";
                if (pSearchValue.ContainsKey(strKey))
                {
                    if (!string.IsNullOrEmpty(pSearchValue[strKey]))
                    {
                        strFilter = strFilter + ("AND A.tsbApplyNo LIKE '%" + EscapeSqlValue(pSearchValue[strKey]) + "%' " + Environment.NewLine);
                    }
                }

                strKey = "tsbApplySeq";
                if (pSearchValue.ContainsKey(strKey))
                {
                    if (!string.IsNullOrEmpty(pSearchValue[strKey]))
                    {
                        strFilter = strFilter + ("AND A.tsbApplySeq LIKE '%" + EscapeSqlValue(pSearchValue[strKey]) + "%' " + Environment.NewLine);
                    }
                }

                strKey = "tsbDecideNo";
                if (pSearchValue.ContainsKey(strKey))
                {
                    if (!string.IsNullOrEmpty(pSearchValue[strKey]))
                    {
                        strFilter = strFilter + ("AND A.tsbDecideNo LIKE '%" + EscapeSqlValue(pSearchValue[strKey]) + "%' " + Environment.NewLine);
                    }
                }

                strKey = "tsbDecideSeq";
                if (pSearchValue.ContainsKey(strKey))
                {
                    if (!string.IsNullOrEmpty(pSearchValue[strKey]))
                    {
                        strFilter = strFilter + ("AND A.tsbDecideSeq LIKE '%" + EscapeSqlValue(pSearchValue[strKey]) + "%' " + Environment.NewLine);
                    }
                }

                // The remaining keys follow the same pattern, each mapped to the A column of the
                // same name.
                strKey = "tsbBgtKind";
                if (pSearchValue.ContainsKey(strKey))
                {
                    if (!string.IsNullOrEmpty(pSearchValue[strKey]))
                    {
                        strFilter = strFilter + ("AND A.tsbBgtKind LIKE '%" + EscapeSqlValue(pSearchValue[strKey]) + "%' " + Environment.NewLine);
                    }
                }

                strKey = "tsbBgtYear";
                if (pSearchValue.ContainsKey(strKey))
                {
                    if (!string.IsNullOrEmpty(pSearchValue[strKey]))
                    {
                        strFilter = strFilter + ("AND A.tsbBgtYear LIKE '%" + EscapeSqlValue(pSearchValue[strKey]) + "%' " + Environment.NewLine);
                    }
                }

                strKey = "tsbBgtMonth";
                if (pSearchValue.ContainsKey(strKey))
                {
                    if (!string.IsNullOrEmpty(pSearchValue[strKey]))
                    {
                        strFilter = strFilter + ("AND A.tsbBgtMonth LIKE '%" + EscapeSqlValue(pSearchValue[strKey]) + "%' " + Environment.NewLine);
                    }
                }

                strKey = "tsbPayeeNo";
                if (pSearchValue.ContainsKey(strKey))
                {
                    if (!string.IsNullOrEmpty(pSearchValue[strKey]))
                    {
                        strFilter = strFilter + ("AND A.tsbPayeeNo LIKE '%" + EscapeSqlValue(pSearchValue[strKey]) + "%' " + Environment.NewLine);
                    }
                }

                strKey = "tsbPayeeName";
                if (pSearchValue.ContainsKey(strKey))
                {
                    if (!string.IsNullOrEmpty(pSearchValue[strKey]))
                    {
                        strFilter = strFilter + ("AND A.tsbPayeeName LIKE '%" + EscapeSqlValue(pSearchValue[strKey]) + "%' " + Environment.NewLine);
                    }
                }

                strKey = "tsbOutlayYear";
                if (pSearchValue.ContainsKey(strKey))
                {
                    if (!string.IsNullOrEmpty(pSearchValue[strKey]))
                    {
                        strFilter = strFilter + ("AND A.tsbOutlayYear LIKE '%" + EscapeSqlValue(pSearchValue[strKey]) + "%' " + Environment.NewLine);
                    }
                }

                strKey = "tsbOutlayCode";
                if (pSearchValue.ContainsKey(strKey))
                {
                    if (!string.IsNullOrEmpty(pSearchValue[strKey]))
                    {
                        strFilter = strFilter + ("AND A.tsbOutlayCode LIKE '%" + EscapeSqlValue(pSearchValue[strKey]) + "%' " + Environment.NewLine);
                    }
                }

                strKey = "tsbBgtSourceCode";
                if (pSearchValue.ContainsKey(strKey))
                {
                    if (!string.IsNullOrEmpty(pSearchValue[strKey]))
                    {
                        strFilter = strFilter + ("AND A.tsbBgtSourceCode LIKE '%" + EscapeSqlValue(pSearchValue[strKey]) + "%' " + Environment.NewLine);
                    }
                }

                strKey = "tsbAccKind";
                if (pSearchValue.ContainsKey(strKey))
                {
                    if (!string.IsNullOrEmpty(pSearchValue[strKey]))
                    {
                        strFilter = strFilter + ("AND A.tsbAccKind LIKE '%" + EscapeSqlValue(pSearchValue[strKey]) + "%' " + Environment.NewLine);
                    }
                }

                strKey = "tsbBizCode";
                if (pSearchValue.ContainsKey(strKey))
                {
                    if (!string.IsNullOrEmpty(pSearchValue[strKey]))
                    {
                        strFilter = strFilter + ("AND A.tsbBizCode LIKE '%" + EscapeSqlValue(pSearchValue[strKey]) + "%' " + Environment.NewLine);
                    }
                }

                strKey = "tsbMoney";
                if (pSearchValue.ContainsKey(strKey))
                {
                    if (!string.IsNullOrEmpty(pSearchValue[strKey]))
                    {
                        strFilter = strFilter + ("AND A.tsbMoney LIKE '%" + EscapeSqlValue(pSearchValue[strKey]) + "%' " + Environment.NewLine);
                    }
                }

                strKey = "tsbMoney1";
                if (pSearchValue.ContainsKey(strKey))
                {
                    if (!string.IsNullOrEmpty(pSearchValue[strKey]))
                    {
                        strFilter = strFilter + ("AND A.tsbMoney1 LIKE '%" + EscapeSqlValue(pSearchValue[strKey]) + "%' " + Environment.NewLine);
                    }
                }

                strKey = "tsbMemo";
                if (pSearchValue.ContainsKey(strKey))
                {
                    if (!string.IsNullOrEmpty(pSearchValue[strKey]))
                    {
                        strFilter = strFilter + ("AND A.tsbMemo LIKE '%" + EscapeSqlValue(pSearchValue[strKey]) + "%' " + Environment.NewLine);
                    }
                }

                // Even the create-time column is matched as text with LIKE, so the value must
                // match part of the column's text form.
                strKey = "tsbCreateDTime";
                if (pSearchValue.ContainsKey(strKey))
                {
                    if (!string.IsNullOrEmpty(pSearchValue[strKey]))
                    {
                        strFilter = strFilter + ("AND A.tsbCreateDTime LIKE '%" + EscapeSqlValue(pSearchValue[strKey]) + "%' " + Environment.NewLine);
                    }
                }

                strKey = "tsbPlanCode";
                if (pSearchValue.ContainsKey(strKey))
                {
                    if (!string.IsNullOrEmpty(pSearchValue[strKey]))
                    {
                        strFilter = strFilter + ("AND A.tsbPlanCode LIKE '%" + EscapeSqlValue(pSearchValue[strKey]) + "%' " + Environment.NewLine);
                    }
                }
            }
            // Returns the concatenated clauses; the caller supplies whatever the clauses are
            // joined to.
            return strFilter;
        }

        /// <summary>
        ///   將SQL字串值中的單引號跳脫
        /// </summary>
        /// <param name="pValue"></param>
        /// <returns></returns>
        private static string EscapeSqlValue(string pValue)
        {
            // Doubles each single quote so that the value stays inside its quoted SQL literal; for
            // example a'b becomes a''b. A null value would throw here, which is why callers check
            // IsNullOrEmpty first.
            return pValue.Replace("'", "''");
        }

        /// <summary>
        /// 取出所有的資料
        /// </summary>
        /// <returns></returns>
        public IEnumerable<tsbDecideDtlDTO> SelectAllData()
        {
            // Passes empty strings for all three repository arguments, so no filter and no order
            // text are applied; the whole result is mapped with no paging.
            return Mapper.Map<IEnumerable<tsbDecideDtlDTO>>(_tsbDecideDtlRepository.SelectAnyData("", "", ""));
        }

        /// <summary>
        /// 根據傳入參數取出相對應的資料
        /// </summary>
        /// 
        /// <param name="ptsbDecideSeq"></param>
        /// 
        /// <param name="ptsbApplyNo"></param>
        /// 
        /// <param name="ptsbYear"></param>
        /// 
        /// <param name="ptsbApplySeq"></param>
        /// 
        /// <param name="ptsbDecideNo"></param>
        /// <returns></returns>        
        public IEnumerable<tsbDecideDtlDTO> SelectDataByKeys(int ptsbDecideSeq, int ptsbApplyNo, int ptsbYear,
            int ptsbApplySeq, int ptsbDecideNo)
        {
            if (string.IsNullOrEmpty(ptsbDecideSeq.ToString()))
            {
                throw new ArgumentNullException("ptsbDecideSeq");
            }
            if (string.IsNullOrEmpty(ptsbApplyNo.ToString()))
            {
                throw new ArgumentNullException("ptsbApplyNo");
            }
            if (string.IsNullOrEmpty(ptsbYear.ToString()))
            {
                throw new ArgumentNullException("ptsbYear");
            }
            if (string.IsNullOrEmpty(ptsbApplySeq.ToString()))
            {
                throw new ArgumentNullException("ptsbApplySeq");
            }
            if (string.IsNullOrEmpty(ptsbDecideNo.ToString()))
            {
                throw new ArgumentNullException("ptsbDecideNo");
            }

            // A template entity carries the five key values, and the repository's matches are
            // mapped to DTOs.
            return Mapper.Map<IEnumerable<tsbDecideDtlDTO>>(_tsbDecideDtlRepository.SelectData(new tsbDecideDtl{tsbDecideSeq=ptsbDecideSeq,tsbApplyNo=ptsbApplyNo,tsbYear=ptsbYear,tsbApplySeq=ptsbApplySeq,tsbDecideNo=ptsbDecideNo}));
        }

        /// <summary>
        /// 根據傳入參數刪除相對應的資料
        /// </summary>
        /// 
        /// <param name="ptsbDecideSeq"></param>
        /// 
        /// <param name="ptsbApplyNo"></param>
        /// 
        /// <param name="ptsbYear"></param>
        /// 
        /// <param name="ptsbApplySeq"></param>
        /// 
        /// <param name="ptsbDecideNo"></param>
        /// <returns></returns>
        public int DeleteDataByKeys(int ptsbDecideSeq, int ptsbApplyNo, int ptsbYear, int ptsbApplySeq, int ptsbDecideNo)
        {
            if (string.IsNullOrEmpty(ptsbDecideSeq.ToString()))
            {
                throw new ArgumentNullException("ptsbDecideSeq"); } 
    if (string.IsNullOrEmpty(ptsbApplyNo.ToString()))
            {
                throw new ArgumentNullException("ptsbApplyNo"); } 
    if (string.IsNullOrEmpty(ptsbYear.ToString()))
            {
                throw new ArgumentNullException("ptsbYear"); } 
    if (string.IsNullOrEmpty(ptsbApplySeq.ToString()))
            {
                throw new ArgumentNullException("ptsbApplySeq"); } 
    if (string.IsNullOrEmpty(ptsbDecideNo.ToString()))
            {
                throw new ArgumentNullException("ptsbDecideNo"); }
            // The delete runs in its own transaction, which commits only if the repository call
            // returns normally.
            using (TransactionScope scope = new TransactionScope())
            {
                int nResult = 0;
                try {
                    // The template carries all five keys; the method returns the count the
                    // repository reports.
                    nResult = _tsbDecideDtlRepository.DeleteData(new tsbDecideDtl{tsbDecideSeq=ptsbDecideSeq,tsbApplyNo=ptsbApplyNo,tsbYear=ptsbYear,tsbApplySeq=ptsbApplySeq,tsbDecideNo=ptsbDecideNo});
                    scope.Complete();
                }
                catch (Exception){ throw; }
                // Returns inside the using block, so the scope is disposed after the result is
                // read.
                return nResult; }
        }

        /// <summary>
        /// 精簡申請案號刪除明細
        /// </summary>
        /// 
        /// <param name="ptsbApplyNo"></param>
        /// 
        /// <param name="ptsbYear"></param>
        /// 
        /// <param name="ptsbDecideNo"></param>
        /// <returns></returns>
        public int DelAllData(int ptsbApplyNo, int ptsbYear, int ptsbDecideNo)
        {
            if (string.IsNullOrEmpty(ptsbApplyNo.ToString()))
            {
                throw new ArgumentNullException("ptsbApplyNo"); } 
    if (string.IsNullOrEmpty(ptsbYear.ToString()))
            {
                throw new ArgumentNullException("ptsbYear"); } 
    if (string.IsNullOrEmpty(ptsbDecideNo.ToString()))
            {
                throw new ArgumentNullException("ptsbDecideNo"); }
            // The argument checks run before the scope opens, so a failed check starts no
            // transaction.
            using (TransactionScope scope = new TransactionScope())
            {
                int nResult = 0;
                try {
                    // Only three keys are set; tsbDecideSeq and tsbApplySeq keep the int default
                    // of 0 in the template passed to DeleteData.
                    nResult = _tsbDecideDtlRepository.DeleteData(new tsbDecideDtl{tsbApplyNo=ptsbApplyNo,tsbYear=ptsbYear,tsbDecideNo=ptsbDecideNo});
                    scope.Complete();
                }
                catch (Exception){ throw; }
                // Returns the repository's count after the scope has been completed.
                return nResult; }
        }
    }
}

/*
 * Declares two delete operations for tsbDecideDtl records: one takes five key values, the other
 * takes three of them, and both return an int.
 */
using System.Linq.Expressions;
using tsbDecideDtlT.Domain;
using tsbDecideDtlT.Domain.DTOs;

namespace tsbDecideDtlT.Interface.Service
{
    public interface ItsbDecideDtlService 
    {
         int DeleteDataByKeys(int ptsbDecideSeq, int ptsbApplyNo, int ptsbYear, int ptsbApplySeq, int ptsbDecideNo);
         int DelAllData(int ptsbApplyNo, int ptsbYear, int ptsbDecideNo);
    }
}

/*
 * Gives tsbDecideDtl the generic repository contract and adds no members.
 */
using Core.Interface;
using tsbDecideDtlT.Domain;

namespace tsbDecideDtlT.Interface.Repository
{
    public interface ItsbDecideDtlRepository : IRepository<tsbDecideDtl>
    {
    }
}

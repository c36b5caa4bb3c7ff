/*
 * Registers two-way AutoMapper mappings between the tsbDecideDtl domain entity and its DTO, so
 * either type can be converted into the other.
 */
using AutoMapper;

namespace tsbDecideDtlT.Interface.AutoMapperProfile
{
    public class tsbDecideDtlProfile:Profile
    {
        /// <summary>
        /// Both directions are needed: without the second map, a DTO could not be turned back into
        /// an entity.
        /// </summary>
        protected override void Configure()
        {
            /*1*/
            Mapper.CreateMap<tsbDecideDtlT.Domain.tsbDecideDtl, tsbDecideDtlT.Domain.DTOs.tsbDecideDtlDTO>();
            /*2*/
            Mapper.CreateMap<tsbDecideDtlT.Domain.DTOs.tsbDecideDtlDTO, tsbDecideDtlT.Domain.tsbDecideDtl>();
        }
    }
}

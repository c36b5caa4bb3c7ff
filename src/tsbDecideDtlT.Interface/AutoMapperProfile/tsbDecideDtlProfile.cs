/*
 * Registers AutoMapper conversions both ways between the tsbDecideDtl entity and tsbDecideDtlDTO,
 * matching members by name under AutoMapper's default rules.
 */
using AutoMapper;
using tsbDecideDtlT.Domain;
using tsbDecideDtlT.Domain.DTOs;

namespace tsbDecideDtlT.Interface.AutoMapperProfile
{
    public class tsbDecideDtlProfile : Profile
    {
        public tsbDecideDtlProfile()
        {
            CreateMap<tsbDecideDtl, tsbDecideDtlDTO>();
            CreateMap<tsbDecideDtlDTO, tsbDecideDtl>();
        }
    }
}

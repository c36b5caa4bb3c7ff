using AutoMapper;
using tsbDecideDtlT.Domain;
using tsbDecideDtlT.Domain.DTOs;

namespace tsbDecideDtlT.Interface.AutoMapperProfile
{
    public class tsbDecideDtlProfile : Profile
    {
        protected override void Configure()
        {
            Mapper.CreateMap<tsbDecideDtl, tsbDecideDtlDTO>();
            Mapper.CreateMap<tsbDecideDtlDTO, tsbDecideDtl>();
        }
    }
}

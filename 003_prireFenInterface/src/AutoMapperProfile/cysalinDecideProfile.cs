using prireFen.Domain;
using prireFen.Domain.DTOs;
using AutoMapper;

namespace prireFen.Interface.AutoMapperProfile
{
    public class cysalinDecideProfile : Profile
    {
        protected override void Configure()
        {

            // Maps both directions, so entity and DTO property names must stay matched for either
            // direction to copy them.
            AutoMapper.Mapper.CreateMap<cysalinDecide, cysalinDecideDTO>();
            AutoMapper.Mapper.CreateMap<cysalinDecideDTO, cysalinDecide>();
        }
    }
  
}

using AutoMapper;
using prireFen.Domain.DTOs;
using prireFen.Domain;

namespace prireFen.Interface.AutoMapperProfile
{
    public class cysalinDecideProfile : Profile
    {
        protected override void Configure()
        {
            // Registered on the static Mapper, so these maps apply globally, not only through this
            // profile.
            Mapper.CreateMap<cysalinDecide, cysalinDecideDTO>();

            // Reverse map is needed separately; CreateMap defines one direction only.
            Mapper.CreateMap<cysalinDecideDTO, cysalinDecide>();

        }
    }
}

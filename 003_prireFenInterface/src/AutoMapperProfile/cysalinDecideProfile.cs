/*
 * Registers AutoMapper mappings in both directions between the cysalinDecide entity and
 * cysalinDecideDTO.
 */
using prireFen.Domain;
using prireFen.Domain.DTOs;
using AutoMapper;

namespace prireFen.Interface.AutoMapperProfile
{
    public class cysalinDecideProfile : Profile
    {
        public cysalinDecideProfile()
        {

            CreateMap<cysalinDecide, cysalinDecideDTO>();
            // AutoMapper maps one way only, so the reverse direction needs its own map.
            CreateMap<cysalinDecideDTO, cysalinDecide>();
        }
    }
  
}

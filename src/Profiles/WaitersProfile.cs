/*
 * Defines AutoMapper maps between Waiters and its read, create and update DTOs.
 */
using AutoMapper;
using Restuarent_REST_APIs.Dto.CreateDto;
using Restuarent_REST_APIs.Dto.ReadDto;
using Restuarent_REST_APIs.Dto.UpdateDto;
using Restuarent_REST_APIs.Model;

namespace Restuarent_REST_APIs.Profiles
{
    public class WaitersProfile : Profile
    {
        public WaitersProfile()
        {
            //Source -> Target
            CreateMap<Waiters,WaitersReadDto>();
            CreateMap<WaitersCreateDto, Waiters>();
            // Each CreateMap works in one direction only, so the entity and the update DTO need a
            // map each way.
            CreateMap<Waiters,WaitersUpdateDto>();
            CreateMap<WaitersUpdateDto, Waiters>();
            
        }
    }
}

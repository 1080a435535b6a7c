/*
 * Registers the Shift to ShiftReadDto map, picked up by the assembly scan in Program.cs.
 */
using AutoMapper;
using Restuarent_REST_APIs.Dto.ReadDto;
using Restuarent_REST_APIs.Model;

namespace Restuarent_REST_APIs.Profiles
{
    public class ShiftProfile : Profile
    {
        public ShiftProfile()
        {
            CreateMap<Shift,ShiftReadDto>();
        }
    }
}

/*
 * Looks up shift rows for signed-in callers, either by primary id or by the cid route value,
 * through Ishift. Both actions hand the repository result to one shared helper. That helper turns
 * a missing row into 404 and a found row into a ShiftReadDto with status 200.
 */
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Restuarent_REST_APIs.Dto.ReadDto;
using Restuarent_REST_APIs.Interfaces;
using Restuarent_REST_APIs.Model;

namespace Restuarent_REST_APIs.Controllers
{
    [Authorize]
    [ApiController]
    [Route("api/[controller]")]
    public class ShiftController : ControllerBase
    {
        private readonly Ishift _repository;
        private readonly IMapper _mapper;

        public ShiftController(Ishift repository, IMapper mapper)
        {
            _repository = repository;
            _mapper = mapper;
        }

        [HttpGet("{id}")]
        public ActionResult<ShiftReadDto> GetDataById(int id)
        {
            return ReadDtoOrNotFound(_repository.GetDataById(id));
        }

        [HttpGet("cid/{cid}")]
        public ActionResult<ShiftReadDto> GetDataByCid(int cid)
        {
            return ReadDtoOrNotFound(_repository.GetDataByCid(cid));
        }

        /// <summary>
        /// Both GETs use this, so they follow the same not-found rule; for example, cid 8 with no
        /// matching row gives 404.
        /// </summary>
        private ActionResult<ShiftReadDto> ReadDtoOrNotFound(Shift data)
        {
            if (data == null)
            {
                return NotFound();
            }
            return Ok(_mapper.Map<ShiftReadDto>(data));
        }
    }
}

/*
 * Serves the app settings row to signed-in callers: a GET fetches one row through Iappsettings,
 * and AutoMapper turns it into an AppsettingsReadDto that goes back with status 200.
 */
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Restuarent_REST_APIs.Dto.ReadDto;
using Restuarent_REST_APIs.Interfaces;

namespace Restuarent_REST_APIs.Controllers
{
    /// <summary>
    /// A request without a bearer token gets 401 before the action runs.
    /// </summary>
    [Authorize]
    [ApiController]
    [Route("api/[controller]")]
    public class AppsettingsController : ControllerBase
    {
        private readonly Iappsettings _repository;
        private readonly IMapper _mapper;

        public AppsettingsController(Iappsettings repository, IMapper mapper)
        {
            _repository = repository;
            _mapper = mapper;
        }

        [HttpGet]
        public ActionResult<AppsettingsReadDto> GetDataFirst()
        {
            return Ok(_mapper.Map<AppsettingsReadDto>(_repository.GetDataFirst()));
        }
    }
}

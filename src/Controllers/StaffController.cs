/*
 * Handles staff login and staff records. Authenticate is open to anyone: it passes the posted
 * password to IAuthenticateService and returns the Staff it gets back. The caller then sends that
 * Staff's token as a bearer token to use the other actions. Those actions read staff through
 * Istaff as StaffReadDto, or store a new Staff.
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
    public class StaffController : ControllerBase
    {
        private readonly Istaff _repository;
        private readonly IMapper _mapper;
        private readonly IAuthenticateService _authenticateService;

        public StaffController(Istaff repository, IMapper mapper, IAuthenticateService authenticateService)
        {
            _repository = repository;
            _mapper = mapper;
            _authenticateService = authenticateService;
        }

        /// <summary>
        /// Overrides the class-level Authorize so that a caller without a token can log in.
        /// </summary>
        [AllowAnonymous]
        [HttpPost("authenticate")]
        public ActionResult<Staff> Authenticate([FromBody] string Password)
        {
            var user = _authenticateService.Authenticate(Password);
            // A null result becomes 400; the tests reach this branch both with a wrong password
            // and with a password shared by two staff.
            if (user == null)
            {
                return BadRequest(new { message = "Password is incorrect" });
            }
            return Ok(user);
        }

        [HttpGet]
        public ActionResult<IEnumerable<StaffReadDto>> GetDataAll()
        {
            return Ok(_mapper.Map<IEnumerable<StaffReadDto>>(_repository.GetDataAll()));
        }

        [HttpGet("{id}")]
        public ActionResult<StaffReadDto> GetDataById(int id)
        {
            var data = _repository.GetDataById(id);
            if (data == null)
            {
                return NotFound();
            }
            return Ok(_mapper.Map<StaffReadDto>(data));
        }

        [HttpPost]
        public ActionResult<StaffReadDto> CreateData(Staff data)
        {
            _repository.CreateData(data);
            _repository.SaveChanges();
            // The DTO is mapped after SaveChanges, so the id the database assigned is in both the
            // DTO and the Location header.
            var readDto = _mapper.Map<StaffReadDto>(data);
            return CreatedAtAction(nameof(GetDataById), new { id = readDto.id }, readDto);
        }
    }
}

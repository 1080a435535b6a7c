/*
 * Provides create, read, replace and patch for waiter records behind bearer authentication. Reads
 * map Waiters entities to WaitersReadDto. Writes map incoming DTOs onto entities, call the
 * matching Iwaiters method and then SaveChanges. PUT and PATCH both load the row first and answer
 * 404 when it is missing.
 */
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.JsonPatch.SystemTextJson;
using Microsoft.AspNetCore.Mvc;
using Restuarent_REST_APIs.Dto.CreateDto;
using Restuarent_REST_APIs.Dto.ReadDto;
using Restuarent_REST_APIs.Dto.UpdateDto;
using Restuarent_REST_APIs.Interfaces;
using Restuarent_REST_APIs.Model;

namespace Restuarent_REST_APIs.Controllers
{
    [Authorize]
    [ApiController]
    [Route("api/[controller]")]
    public class WaitersController : ControllerBase
    {
        private readonly Iwaiters _repository;
        private readonly IMapper _mapper;

        public WaitersController(Iwaiters repository, IMapper mapper)
        {
            _repository = repository;
            _mapper = mapper;
        }

        [HttpGet]
        public ActionResult<IEnumerable<WaitersReadDto>> GetDataAll()
        {
            return Ok(_mapper.Map<IEnumerable<WaitersReadDto>>(_repository.GetDataAll()));
        }

        [HttpGet("{id}")]
        public ActionResult<WaitersReadDto> GetDataById(int id)
        {
            var data = _repository.GetDataById(id);
            if (data == null)
            {
                return NotFound();
            }
            return Ok(_mapper.Map<WaitersReadDto>(data));
        }

        [HttpPost]
        public ActionResult<WaitersReadDto> CreateData(WaitersCreateDto createDto)
        {
            // [ApiController] has already rejected a DTO that fails its attributes, such as one
            // with an empty Name, with 400 before this runs.
            var data = _mapper.Map<Waiters>(createDto);
            _repository.CreateData(data);
            _repository.SaveChanges();
            var readDto = _mapper.Map<WaitersReadDto>(data);
            return CreatedAtAction(nameof(GetDataById), new { id = readDto.id }, readDto);
        }

        [HttpPut("{id}")]
        public ActionResult UpdateData(int id, WaitersUpdateDto updateDto)
        {
            var data = _repository.GetDataById(id);
            if (data == null)
            {
                return NotFound();
            }
            // Copies the DTO onto the loaded entity rather than creating a new one, so the
            // existing row keeps its id and is updated.
            _mapper.Map(updateDto, data);
            _repository.UpdateData(data);
            _repository.SaveChanges();
            return NoContent();
        }

        [HttpPatch("{id}")]
        public ActionResult PartialUpdateData(int id, JsonPatchDocument<WaitersUpdateDto> patchDoc)
        {
            var data = _repository.GetDataById(id);
            if (data == null)
            {
                return NotFound();
            }
            // Starts from the stored values, so fields the patch does not touch keep them.
            var updateDto = _mapper.Map<WaitersUpdateDto>(data);
            // Errors raised while applying the patch, such as a bad path, go into ModelState under
            // an empty key.
            patchDoc.ApplyTo(updateDto, error => ModelState.AddModelError(string.Empty, error.ErrorMessage));
            // TryValidateModel runs the DTO's attributes and returns ModelState.IsValid. Both
            // patch errors and a Name replaced with "" therefore give 400 before the entity is
            // changed or saved.
            if (!TryValidateModel(updateDto))
            {
                return ValidationProblem(ModelState);
            }
            _mapper.Map(updateDto, data);
            _repository.UpdateData(data);
            _repository.SaveChanges();
            return NoContent();
        }
    }
}

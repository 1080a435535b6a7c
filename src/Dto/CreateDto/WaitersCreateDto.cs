/*
 * Body of a POST to the waiters endpoint; its attributes are checked before the action runs, and
 * any failure gives 400.
 */
using System.ComponentModel.DataAnnotations;

namespace Restuarent_REST_APIs.Dto.CreateDto
{
    public class WaitersCreateDto
    {
        /// <summary>
        /// [Required] also rejects an empty string by default, which the waiters test relies on.
        /// </summary>
        [Required]
        [MaxLength(100)]
        public string Name { get; set; }

        [Required]
        [MaxLength(100)]
        public string UserName { get; set; }

        [Required]
        public string Password { get; set; }
        [Required]
        public string token { get; set; }
    }
}

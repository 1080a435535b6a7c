/*
 * Waiter fields sent back to callers; Password and token are not included.
 */
namespace Restuarent_REST_APIs.Dto.ReadDto
{
    public class WaitersReadDto
    {
        public int id { get; set; }
        public string Name { get; set; }
        public string UserName { get; set; }
    }
}

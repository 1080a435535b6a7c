/*
 * Staff fields returned by the read endpoints. The pws and token members of Staff are left out, so
 * these responses never carry them. The permission flags are nullable.
 */
namespace Restuarent_REST_APIs.Dto.ReadDto
{
    public class StaffReadDto
    {
        public int id { get; set; }
        public string staffcode { get; set; }
        public string staffname { get; set; }
        public bool inactive { get; set; }
        public int userid { get; set; }
        public DateTime date { get; set; }
        public bool? editBill { get; set; }
        public bool? orderDelete { get; set; }
        public bool? editqty { get; set; }
        public bool? viewAllorder { get; set; }
        public bool? itemcancel { get; set; }
    }
}

/*
 * Carries one shift row to the client; nullable members come back as JSON null when the row has no
 * value.
 */
namespace Restuarent_REST_APIs.Dto.ReadDto
{
    public class ShiftReadDto
    {
        public int id { get; set; }
        public string shift { get; set; }
        public int userid { get; set; }
        public DateTime date { get; set; }
        public bool status { get; set; }
        public double? Closingcash { get; set; }
        public double? ClosingCard { get; set; }
        public double? Closingcredit { get; set; }
        public DateTime? shiftclosedate { get; set; }
        public double? CB { get; set; }
        public double? ClosingAmount { get; set; }
        public Boolean? dayopend { get; set; }
        public double? OB { get; set; }
        /// <summary>
        /// GET api/shift/cid/{cid} finds a shift by this value; the test stores 7 and fetches the
        /// shift with cid 7.
        /// </summary>
        public int CID { get; set; }
    }
}

/*
 * Holds one standard: its id, name and code, and the id of the board it belongs to.
 */
namespace BriviLio.Data
{
    public class StandardMaster
    {
        public int StandardId { get; set; }
        public string StandardName { get; set; }
        public string StandardCode { get; set; }
        public int BoardId { get; set; }
    }
}

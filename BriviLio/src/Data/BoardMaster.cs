/*
 * Holds one education board's numeric id and its display name.
 */
namespace BriviLio.Data
{
    public class BoardMaster
    {
        public int BoardId { get; set; }
        public string BoardName { get; set; }
    }
}

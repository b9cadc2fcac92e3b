/*
 * Holds one subject: its id and name, and the id of its standard.
 */
namespace BriviLio.Data
{
    public class SubjectMaster
    {
        public int SubjectId { get; set; }
        public string SubjectName { get; set; }
        public int StandardId { get; set; }
    }
}

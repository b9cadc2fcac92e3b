/*
 * Carries a standard's id, name, code and board id together with one subject's id and name in a
 * single object.
 */
namespace BriviLio.Data
{
    public class StandarddSubject
    {
        public int StandardId { get; set; }
        public string StandardName { get; set; }
        public string StandardCode { get; set; }
        public int BoardId { get; set; }

        public int SubjectId { get; set; }
        public string SubjectName { get; set; }
    }
}

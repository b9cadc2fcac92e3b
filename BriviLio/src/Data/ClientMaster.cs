/*
 * Holds one client institute record: its id, name, numeric type code, contact person, mobile
 * number, creation date and an active flag.
 */
using System;

namespace BriviLio.Data
{
    public class ClientMaster
    {
        public int InstituteId { get; set; }
        public string InstituteName { get; set; }
        public int InstituteType { get; set; }
        public string PersonName { get; set; }
        public decimal Mobile { get; set; }
        public DateTime CreatedDate { get; set; }
        public bool IsActive { get; set; }
    }
}

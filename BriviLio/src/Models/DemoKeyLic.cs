/*
 * Describes the result of a licence lookup: a status code and message, order and institute
 * details, licence and expiry dates, and the standard-subject pairs the licence covers.
 */
using System;
using System.Collections.Generic;

namespace BriviLio.Models
{
    public class DemoKeyLic
    {
        /// <summary>
        /// Expired is -1, NotFound is 0 and Found is 1.
        /// </summary>
        public enum LicCode
        {
            Expired = -1,
            NotFound = 0,
            Found = 1

        }
        public LicCode licCode;
        public string LicMessage;
        public string OrderId;
        public int InstituteId;
        public string InstituteName;
        public DateTime LicDate;
        public DateTime ExpiryDate;
        public List<StandardRel> SubjectIds;
    }
    /// <summary>
    /// Links one standard's id and code to one subject id.
    /// </summary>
    public class StandardRel
    {
        public StandardRel() { }
        public StandardRel(int _std, int _sub, string _stdcode)
        {
            this.StandardId = _std;
            this.SubjectId = _sub;
            this.StandardCode = _stdcode;

        }
        public int StandardId;
        public int SubjectId;
        public string StandardCode;
    }

}

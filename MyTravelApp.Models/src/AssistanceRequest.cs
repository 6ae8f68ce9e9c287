/*
 * Plain data for an assistance request, with no XML or SQLite attributes. Its Name, Surname, Event
 * and Policy are the values AssistanceDossier.Mock copies into a mock dossier.
 */
using System;

using Reply.Forms.Models;

namespace MyTravelApp.Models
{
    public class AssistanceRequest : BaseModel
    {
        public string FileType { get; set; }

        public string IDProduct { get; set; }

        public string IDEvent { get; set; }

        public string MobilePhone { get; set; }

        public string Phone { get; set; }

        public string Surname { get; set; }

        public string Name { get; set; }

        public string ImeiDevice { get; set; }

        /// <summary>
        /// A DateTime value that AssistanceDossier.Mock turns into the dossier's Date text with
        /// ToString.
        /// </summary>
        public DateTime Event { get; set; }

        public string Country { get; set; }

        public string Province { get; set; }

        public string Town { get; set; }

        public string Location { get; set; }

        public string Address { get; set; }

        public string LicensePlate { get; set; }

        public string ChassisNumber { get; set; }

        public string Remark { get; set; }

        public string AdditionalRemark { get; set; }

        public string Policy { get; set; }

        public string CoverBegin { get; set; }

        public string CoverEnd { get; set; }

        public DateTime JourneyStart { get; set; }

        public DateTime JourneyEnd { get; set; }
    }
}

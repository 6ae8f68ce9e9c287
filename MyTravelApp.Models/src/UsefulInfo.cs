/*
 * Text fields of travel information for one nation, linked by NationID, such as documents,
 * vaccines, health and general risks and the electric system. No SQLite or XML attributes are
 * declared.
 */
using Reply.Forms.Models;

namespace MyTravelApp.Models
{
    public class UsefulInfo : BaseModel
    {
        public int NationID { get; set; }

        public string Continent { get; set; }

        public string Land { get; set; }

        public string Document { get; set; }

        public string Vaccine { get; set; }

        public string HealtRisk { get; set; }

        public string GeneralRisk { get; set; }

        public string ElectricSystem { get; set; }

        public string Bag { get; set; }

        public string Woman { get; set; }

        public string BeheviorGuide { get; set; }
    }
}

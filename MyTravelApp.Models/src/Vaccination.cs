/*
 * Links a vaccination description to a nation through NationID, which is declared as a foreign key
 * to Nation.
 */
using SQLiteNetExtensions.Attributes;
using Reply.Forms.Models;

namespace MyTravelApp.Models
{
    public class Vaccination : BaseModel
    {
        public int ID { get; set; }

        public string Description { get; set; }

        [ForeignKey(typeof(Nation))]
        public int NationID { get; set; }
    }
}

/*
 * Contact details of an embassy, linked to a Nation by NationID. It carries no SQLite or XML
 * attributes, so no primary key is declared here.
 */
using Reply.Forms.Models;

namespace MyTravelApp.Models
{
    public class Embassy : BaseModel
    {
        #region Properties

        public int ID { get; set; }

        public string Description { get; set; }

        public string Address { get; set; }

        public string Phone { get; set; }

        public string Fax { get; set; }

        public string Email { get; set; }

        public string Url { get; set; }

        #endregion

        #region Foreign keys

        public int NationID { get; set; }
        #endregion
    }
}

using Reply.Forms.Models;

using SQLite.Net.Attributes;

namespace MyTravelApp.Models
{
    /// <summary>
    /// Currency rows keyed by a string ID. ChangeRate is decimal so conversions avoid binary
    /// floating-point rounding.
    /// </summary>
    public class Currency : BaseModel
    {
        #region Properties

        /// <summary>
        /// ID.
        /// </summary>
        [PrimaryKey]
        public string ID { get; set; }

        /// <summary>
        /// Descrizione.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Tasso di cambio.
        /// </summary>
        public decimal ChangeRate { get; set; }
        #endregion
    }
}

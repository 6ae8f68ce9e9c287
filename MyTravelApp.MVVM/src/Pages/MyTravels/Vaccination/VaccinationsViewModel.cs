using System.Collections;
using System.Collections.Generic;
using System.Windows.Input;
using Reply.Forms;
using Reply.Forms.ViewModels;
using Xamarin.Forms;

namespace MyTravelApp.MVVM.Pages.MyTravels.Vaccination
{
    /// <summary>
    /// View Model used to contain a collection of vaccinations
    /// </summary>
    public class VaccinationsViewModel : NameValueViewModel<IEnumerable>
    {
        /// <summary>
        /// Supplies the name for the NameValueViewModel base from Name.
        /// </summary>
        public override string getName ()
        {
            return this.Name;
        }

        /// <summary>
        /// Supplies the value as the Items list, which is null until it is assigned.
        /// </summary>
        public override IEnumerable getValue ()
        {
            return this.Items;
        }

        public List<VaccinationViewModel> Items { get; set; }

        public string Name { get; set; }

        public ICommand Navigate { get; set; }

        public string ButtonImage{ get; set; }

        /// <summary>
        /// Initializes a new instance of the VaccinationsViewModel class
        /// </summary>
        /// <param name="page">Page</param>
        /// <param name="name">Name</param>
        /// <param name="vaccinations">Vaccinations</param>
        public VaccinationsViewModel( Page page, string name, List<VaccinationViewModel> vaccinations) : base( page )
        {
            this.Name = name;
            this.Items = vaccinations;
        }
    }
}

using System.Windows.Input;
using Reply.Forms;
using Reply.Forms.ViewModels;
using Xamarin.Forms;

namespace MyTravelApp.MVVM.Pages.MyTravels.Vaccination
{
    /// <summary>
    /// View Model used to display a vaccination
    /// </summary>
    public class VaccinationViewModel : NameValueViewModel<string>
    {
        public override string getName ()
        {
            return this.Name;
        }

        /// <summary>
        /// Value is not set by the constructor and stays null until assigned.
        /// </summary>
        public override string getValue ()
        {
            return this.Value;
        }

        public string Name { get; set; }

        public string Value { get; set; }

        public ICommand Navigate { get; set; }

        public string ButtonImage{ get; set; }

        /// <summary>
        /// Initializes a new instance of the VaccinationViewModel class
        /// </summary>
        /// <param name="page">Page</param>
        /// <param name="name">Name</param>
        public VaccinationViewModel(Page page, string name): base( page )
        {
            this.Name = name;
        }
    }
}
